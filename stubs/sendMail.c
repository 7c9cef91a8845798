/* Stand-in for the game's native iOS code behind [DllImport("__Internal")] sendMail: where the device
   would open its mail composer, it prints the mail with its subject. */
#include <stdio.h>

void sendMail(const char *subject)
{
	printf("[sendMail] opens a feedback mail, subject: %s\n", subject);
	fflush(stdout);
}
