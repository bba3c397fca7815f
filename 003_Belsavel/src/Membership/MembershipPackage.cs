/*
 * Wraps a MembershipPackageMessage as an IMembershipPackage; most getters read the matching
 * message field and fall back to zero, false or an empty reward list when the message is null.
 * Display image values and text templates come from key lookups in the message's info
 * dictionaries. Templates are filled with caller arguments through one StringBuilder that all
 * instances share.
 */
using System;
using System.Text;

using Belsavel.Items;
using Belsavel.Core;

namespace Belsavel.Membership
{
    //
    //==============================================================================================================
    //
    public class MembershipPackage : IMembershipPackage
    {
		/// <summary>
		/// Static, so every instance shares it; StringForDisplayTextInfoKey clears it before each
		/// use so no earlier output carries over.
		/// </summary>
		private static StringBuilder _stringBuilder = new StringBuilder();  // Cached to avoid repeated garbage collection from creating new objects
		
		//
        //==========================================================================================================
        //
        #region Constructors
        public MembershipPackage(MembershipPackageMessage message)
        {
            _membershipPackageMessage = message;
        }

        #endregion // Constructors

        //
        //==========================================================================================================
        //
        #region IMembershipPackage implementation
        
        public bool IsValid
        {
            // Reports valid even when built with a null message; of the two packages in this
            // namespace, only NullMembershipPackage reports false.
            get { return true; }
        }
        
        public int MembershipId
        {
            get { return _membershipPackageMessage != null ? _membershipPackageMessage.membershipId : 0; }
        }
        
        public int Duration
        {
            get { return _membershipPackageMessage != null ? _membershipPackageMessage.duration : 0; }
        }
        
        public int CollectionInterval
        {
            get { return _membershipPackageMessage != null ? _membershipPackageMessage.collectionInterval : 0; }
        }

        public int CollectionTimeOffset
        {
            get { return _membershipPackageMessage != null ? _membershipPackageMessage.collectionTimeOffset : 0; }
        }
        
        public bool IsUserEligible
        {
            get { return _membershipPackageMessage != null ? _membershipPackageMessage.isUserEligible : false; }
        }

        public int DisplayPriority
        {
            get { return _membershipPackageMessage != null ? _membershipPackageMessage.displayPriority : 0; }
        }
        
        public MembershipType MembershipType
        {
            get { return (MembershipType)_membershipPackageMessage.membershipType; }
        }

		public Belsavel.Items.ItemQuantityListMessage InitialRewards
		{
			// When the message is null, a fresh empty list is built on every call.
			get { return _membershipPackageMessage != null ? _membershipPackageMessage.initialRewards : new ItemQuantityListMessage(); }
		}

		public Belsavel.Items.ItemQuantityListMessage RecurringRewards
		{
			get { return _membershipPackageMessage != null ? _membershipPackageMessage.recurringRewards : new ItemQuantityListMessage(); }
		}

		public string DisplayImageInfoValue(string displayKey, string defaultValue = "")
		{
			if(_membershipPackageMessage == null) { return defaultValue; }

			// A missing key yields defaultValue, which is empty unless the caller passes another
			// value.
			return _membershipPackageMessage.displayImageInfo.data.GetValueOrDefault(displayKey, defaultValue);
		}

		public string StringForDisplayTextInfoKey(string displayKey, params object[] args)
		{
			if(_membershipPackageMessage == null) { return String.Empty; }

			string message = _membershipPackageMessage.displayTextInfo.data.GetValueOrDefault(displayKey, String.Empty);
			
			// An unknown key or an empty template gives an empty string, and no formatting
			// happens.
			if(message.IsEmpty()) { return String.Empty; }

			// A null args array returns the template unchanged; a call with no extra arguments
			// passes an empty array instead, and that still goes on to AppendFormat.
			if(args == null){ return message; }

			_stringBuilder.Clear();
			// Example: template "{0} gems" with args {5} yields "5 gems"; a placeholder index
			// beyond the end of args makes AppendFormat throw FormatException.
			_stringBuilder.AppendFormat(message, args);

			return _stringBuilder.ToString();
		}

		#endregion // IMembershipPackage implementation

		//
		//==========================================================================================================
		//
		#region Private Member Variables

		private MembershipPackageMessage _membershipPackageMessage;

		#endregion // Private Member Variables
    }
}
