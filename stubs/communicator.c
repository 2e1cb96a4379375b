/* Stand-in for the messaging client (a process named "communicator") that the program offers to
 * restart after Apply. It does nothing but wait until it is ended. */
#include <unistd.h>

int main(void)
{
    for (;;)
        pause();
}
