/*
 * Stand-in for AC6652.DLL, the AC6652 card's native driver, where there is no card and no
 * vendor driver. It keeps the state of one card, card 0, as if each output were wired back to
 * the input of the same number: AC6652_DI reads what AC6652_DO last wrote there (0 before any
 * write). One opener at a time holds the card: opening it again before AC6652_CloseDevice
 * gives an invalid handle.
 */

#define IO_COUNT 16

static int card[IO_COUNT];
static int held;

void *AC6652_OpenDevice(int dev_num)
{
	if (dev_num != 0 || held)
		return (void *)-1;
	held = 1;
	return card;
}

int AC6652_DI(void *hDevice, int ionum)
{
	if (hDevice != card || ionum < 0 || ionum >= IO_COUNT)
		return -1;
	return card[ionum];
}

int AC6652_DO(void *hDevice, int ionum, int iodata)
{
	if (hDevice != card || ionum < 0 || ionum >= IO_COUNT)
		return -1;
	card[ionum] = iodata;
	return 0;
}

void *AC6652_CloseDevice(void *hHandle)
{
	if (hHandle != card || !held)
		return (void *)-1;
	held = 0;
	return 0;
}
