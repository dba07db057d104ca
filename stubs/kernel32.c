/*
 * Stand-in for kernel32.dll's SetThreadExecutionState, for running under Mono on Linux.
 *
 * F_main.timer1_Tick asks Windows once a minute to keep the machine awake. Linux has no
 * such call, and Mono ends the program when the DllImport cannot be resolved, so the exe's
 * config maps kernel32.dll to this library. It keeps the flags it is given and returns the
 * previous ones, as the Windows call does; it changes nothing on the machine.
 */
static unsigned int execution_state = 0;

unsigned int SetThreadExecutionState(unsigned int esFlags)
{
    unsigned int previous = execution_state;
    execution_state = esFlags;
    return previous;
}
