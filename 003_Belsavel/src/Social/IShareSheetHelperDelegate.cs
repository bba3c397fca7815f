/*
 * Supplies read-only subject and message strings for mail and SMS, and message strings for
 * Facebook and Twitter.
 */
namespace Belsavel.Social
{
    public interface IShareSheetHelperDelegate
    {
        string MailSubject {
            get;
        }

        string SmsSubject {
            get;
        }

        string FacebookMessage {
            get;
        }

        string TwitterMessage {
            get;
        }

        string SmsMessage {
            get;
        }

        string MailMessage {
            get;
        }
    }

}
