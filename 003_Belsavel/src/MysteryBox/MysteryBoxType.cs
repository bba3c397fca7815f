/*
 * Wraps an integer id as a box type that compares and hashes by that id, so it can key
 * dictionaries, and converts implicitly to and from int; the default value and Invalid both hold
 * 0.
 */
namespace Belsavel.MysteryBox
{
    public struct MysteryBoxType
    {
        public static MysteryBoxType Invalid
        {
            get { return new MysteryBoxType(0); }
        }

        private readonly int _typeId;

        public MysteryBoxType(int typeId)
        {
            _typeId = typeId;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return ((MysteryBoxType)obj)._typeId == _typeId;
        }

        public override int GetHashCode()
        {
            return _typeId.GetHashCode();
        }

        public static implicit operator int(MysteryBoxType mysteryBoxType)
        {
            return mysteryBoxType._typeId;
        }

        public static implicit operator MysteryBoxType(int mysteryBoxId)
        {
            return new MysteryBoxType(mysteryBoxId);
        }
    }
}
