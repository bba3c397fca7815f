/*
 * Exposes read-only shared settings for the favor currency, membership purchasing and membership
 * product identifiers.
 */
using System.Collections.Generic;

namespace Belsavel.Core.AppConstants {
    public interface ISharedConstantsDataSource {
        int FavorCurrencyId { get; }

        bool IsMembershipPurchasingEnabled { get; }
        int NumberOfActiveMemberships { get; }

        string MembershipProductIdentifierTemplate { get; }
        /// <summary>
        /// Per-type templates, keyed by an int type.
        /// </summary>
        Dictionary<int,string> MembershipProductIdentifierTemplateByType { get; }
    }
}
