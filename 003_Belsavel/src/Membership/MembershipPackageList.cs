/*
 * Holds membership packages from game context data in two maps, one keyed by a product id string
 * and one by membership id. Lookups for a missing key return a shared NullMembershipPackage.
 */
using System.Collections.Generic;
using S8Debug = Belsavel.Core.S8Debug;
using Belsavel.Core;
using Belsavel.Core.Protobuf;

namespace Belsavel.Membership
{
    public class MembershipPackageList : GameContextModel<MembershipPackageListMessage>, IMembershipData
    {
        public const string kMembershipPackageListPropertyName = "MembershipPackageList";

        private Dictionary<string, IMembershipPackage> _packageByProductIdMap = new Dictionary<string, IMembershipPackage>();
        private Dictionary<int, IMembershipPackage> _packageByMembershipIdMap = new Dictionary<int, IMembershipPackage>();

        public IMembershipPackage MembershipPackageForProductId(string productId)
        {
            // A missing product id returns the shared null package instead of null.
            return _packageByProductIdMap.GetValueOrDefault(productId, _nullMembershipPackage);
        }

        public IMembershipPackage MembershipPackageForMembershipId(int membershipId)
        {
            return _packageByMembershipIdMap.GetValueOrDefault(membershipId, _nullMembershipPackage);
        }

        public List<IMembershipPackage> AllMembershipPackages()
        {
            // Lists the values of the product-id map only, so packages that produce the same
            // product id are listed once.
            return _packageByProductIdMap.ToValueList();
        }

        private static IMembershipPackage _nullMembershipPackage = new NullMembershipPackage();

        protected override void HandleDataUpdated(MembershipPackageListMessage data)
        {
            // Unlike the loot and space lists, null data keeps the previous packages, because the
            // maps are cleared only after this check.
            if ((data == null) || (data.values == null))
            {
                return;
            }

            _packageByProductIdMap.Clear();
            _packageByMembershipIdMap.Clear();

            for (int i = 0; i < data.values.Length; ++i)
            {
                MembershipPackageMessage msg = data.values[i];
                // Null entries are skipped and do not stop the rebuild.
                if (msg == null)
                {
                    continue;
                }

                MembershipPackage package = new MembershipPackage(msg);

                // The product id is the membership type's product template joined to the price
                // tier with a dot; for example, template "T" and tier 3 give "T.3".
                _packageByProductIdMap.Update(string.Format("{0}.{1}", MembershipPackageManagerFactory.GetMembershipPackageManager().MembershipProductIdentifierTemplate(package.MembershipType), msg.priceTier), package);
                _packageByMembershipIdMap.Update(package.MembershipId, package);
            }
        }
    }
}
