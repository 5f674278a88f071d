/* Stand-in for the iOS app's native mail code, which DllImport("__Internal") binds to: it prints
   the subject instead of opening a mail. */
#include <stdio.h>

void sendMail(const char *subject)
{
    printf("sendMail: %s\n", subject);
    fflush(stdout);
}
