/* Stands in for the controller vendor's native OCAPI.dll: only export #1903, the multi-link
 * handle check that EvdaNexCNC probes. A library that has it lets EvdaNexCNC reach the controller
 * in-process; the handle check itself answers "no such link" for every handle. */
int MULTITCPisHandleExit(void *lpLinkHandle) __asm__("\"#1903\"");

int MULTITCPisHandleExit(void *lpLinkHandle)
{
    return 0;
}
