/*
 * Supplies the share sheet's subject and message texts for mail, SMS, Facebook and Twitter by
 * looking each one up in the localized string table under its own SHARE_SHEET key.
 */
using Belsavel.Core;
using Belsavel.Game;
using Belsavel.Game.JalneLio;
using UnityEngine;
using Belsavel.Core.Protobuf;
using Belsavel.Social;

namespace Belsavel.Game
{
    public class AppShareSheetHelperDelegate : IShareSheetHelperDelegate
    {
        /// <summary>
        /// Each getter here runs a fresh lookup on every read and caches nothing, so a caller
        /// always gets whatever text the string table holds at that moment.
        /// </summary>
        public string MailSubject 
        { 
            get 
            { 
                return AppStrings.Instance.StringForKey("SHARE_SHEET:MAIL_SUBJECT");
            }
        }

        public string SmsSubject
        { 
            get 
            { 
				return AppStrings.Instance.StringForKey("SHARE_SHEET:SMS_SUBJECT");
            }
        }

        public string FacebookMessage
        { 
            get 
            { 
				return AppStrings.Instance.StringForKey("SHARE_SHEET:FACEBOOK_MESSAGE");
            }
        }

        public string TwitterMessage 
        { 
            get 
            { 
				return AppStrings.Instance.StringForKey("SHARE_SHEET:TWITTER_MESSAGE");
            }
        }

        public string SmsMessage
        { 
            get 
            { 
				return AppStrings.Instance.StringForKey("SHARE_SHEET:SMS_MESSAGE");
            }
        }

        public string MailMessage
        { 
            get 
            { 
				return AppStrings.Instance.StringForKey("SHARE_SHEET:MAIL_MESSAGE");
            }
        }
    }
}
