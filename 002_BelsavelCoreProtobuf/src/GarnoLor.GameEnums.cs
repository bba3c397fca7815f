/*
 * Encodes and decodes the game's enum values as protobuf-net varints, and reports type keys for
 * the TypeModel that GarnoLor extends. Each Write overload emits the field 1 header with varint
 * wire type (the single byte 0x08). It then walks an if/else chain, writes the integer of the
 * first value that matches, and calls ThrowEnumException when none does. Each Read overload
 * mirrors its Write: it decodes one Int32 from a reader already positioned on that field, maps it
 * back through a chain in the same order, and throws on any number outside its set. The Read and
 * Write overloads share no state. The static knownTypes dictionary is used only by GetKeyImpl, to
 * tell the model which types it owns.
 */
namespace Belsavel.Core.Protobuf {
    using System;
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System.Collections.Generic;
    
    #pragma warning disable 1591, 612
    
    public sealed partial class GarnoLor : TypeModel {
        
        /// <summary>
        /// Maps each registered data type to its internal key. GetKeyImpl reads it and never
        /// changes it. Entries added here decide which types the model recognises.
        /// </summary>
        private static readonly Dictionary<System.Type, int> knownTypes;
        
        /// <summary>
        /// Writes a BonusType as field 1 with varint wire type. The accepted codes are sparse: 0,
        /// 6, 21, 22, 26, 27, 28, 31, 35, 51, 53, 100 to 102, 200 to 202 and 300 to 302. Any other
        /// value, including a cast integer, ends in ThrowEnumException. So a new bonus code needs a
        /// branch here and a matching one in Read, or it will not round-trip.
        /// </summary>
        private static void Write(global::Belsavel.Game.BonusType a, ProtoBuf.ProtoWriter b) {
            // The header comes before the value. For field 1 with varint wire type it is (1 << 3)
            // | 0 = 0x08, one byte. For example, bonus 300 is written as 08 AC 02: 300 needs two
            // varint bytes, while codes under 128 need one.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            // The values are compared by number through casts, not by member name. The bytes
            // written therefore depend only on these numbers, and renaming a BonusType member does
            // not change them.
            if ((a == ((global::Belsavel.Game.BonusType)(0)))) {
                // Code 0 is written in full as two bytes, 08 00, rather than skipped. Write always
                // emits the header before this chain, so a BonusType that reaches this method
                // always appears in the stream, even when it holds the default value.
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(300)))) {
                // Code 300 is tested second, ahead of every smaller code, so the chain is not in
                // numeric order. The order changes only how many comparisons a value costs before
                // it matches, never the bytes. An unlisted code such as 7 is compared against all
                // twenty constants before it reaches the throw.
                ProtoBuf.ProtoWriter.WriteInt32(300, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(28)))) {
                // Codes 28 and 31 each fit in one varint byte, so 28 goes out as 08 1C and 31 as
                // 08 1F.
                ProtoBuf.ProtoWriter.WriteInt32(28, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(31)))) {
                ProtoBuf.ProtoWriter.WriteInt32(31, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(100)))) {
                // Codes 100 to 102 are still below 128, so each stays one varint byte: 100 becomes
                // 08 64, 101 becomes 08 65 and 102 becomes 08 66.
                ProtoBuf.ProtoWriter.WriteInt32(100, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(101)))) {
                ProtoBuf.ProtoWriter.WriteInt32(101, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(102)))) {
                ProtoBuf.ProtoWriter.WriteInt32(102, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(200)))) {
                // From 200 upwards each code needs two varint bytes. Tracing 200: its low seven
                // bits are 0x48, and the continuation bit turns that into a first byte of 0xC8.
                // Then 200 >> 7 = 1 gives the second byte, so the field is 08 C8 01. Likewise 201
                // becomes 08 C9 01 and 202 becomes 08 CA 01.
                ProtoBuf.ProtoWriter.WriteInt32(200, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(201)))) {
                ProtoBuf.ProtoWriter.WriteInt32(201, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(202)))) {
                ProtoBuf.ProtoWriter.WriteInt32(202, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(6)))) {
                // After the 200 group the chain drops back to small codes, in the order 6, 26, 27,
                // 35, 51, 53, 21 and 22. Read tests the same numbers in exactly this sequence,
                // which keeps each Write branch paired with the Read branch at the same position.
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(26)))) {
                ProtoBuf.ProtoWriter.WriteInt32(26, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(27)))) {
                ProtoBuf.ProtoWriter.WriteInt32(27, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(35)))) {
                // These stay single-byte varints: 35 is written as 08 23, 51 as 08 33 and 53 as 08
                // 35.
                ProtoBuf.ProtoWriter.WriteInt32(35, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(51)))) {
                ProtoBuf.ProtoWriter.WriteInt32(51, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(53)))) {
                ProtoBuf.ProtoWriter.WriteInt32(53, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(21)))) {
                // Codes 21 and 22 come late in the chain although they are among the smallest
                // accepted numbers. They encode as 08 15 and 08 16.
                ProtoBuf.ProtoWriter.WriteInt32(21, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(22)))) {
                ProtoBuf.ProtoWriter.WriteInt32(22, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(301)))) {
                // Codes 301 and 302 close the chain and share 300's second byte, because only the
                // low seven bits change: 301 is 08 AD 02 and 302 is 08 AE 02.
                ProtoBuf.ProtoWriter.WriteInt32(301, b);
            }
            else if ((a == ((global::Belsavel.Game.BonusType)(302)))) {
                ProtoBuf.ProtoWriter.WriteInt32(302, b);
            }
            else {
                // Reached for any code not listed above. protobuf-net raises a ProtoException
                // here, so nothing is written for the value.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Reads field 1's varint back into a BonusType. It accepts exactly the same sparse set
        /// that Write emits. The argument a is not consulted: the result depends only on the number
        /// read.
        /// </summary>
        private static global::Belsavel.Game.BonusType Read(global::Belsavel.Game.BonusType a, ProtoBuf.ProtoReader b) {
            // Starts at 0. This starting value is never returned by itself, because every branch
            // either assigns a value or throws.
            global::Belsavel.Game.BonusType result = ((global::Belsavel.Game.BonusType)(0));
            // ReadInt32 decodes the varint of the field whose header the caller has already
            // consumed. For the bytes AC 02 it takes 0xAC & 0x7F = 44 and adds 0x02 << 7 = 256,
            // which yields 300. The second branch below then maps that back.
            int num = b.ReadInt32();
            // Each branch is one equality test against a distinct constant, so at most one can
            // match and the first success ends the chain.
            if ((num == 0)) {
                result = ((global::Belsavel.Game.BonusType)(0));
            }
            else if ((num == 300)) {
                result = ((global::Belsavel.Game.BonusType)(300));
            }
            else if ((num == 28)) {
                result = ((global::Belsavel.Game.BonusType)(28));
            }
            else if ((num == 31)) {
                result = ((global::Belsavel.Game.BonusType)(31));
            }
            else if ((num == 100)) {
                result = ((global::Belsavel.Game.BonusType)(100));
            }
            else if ((num == 101)) {
                result = ((global::Belsavel.Game.BonusType)(101));
            }
            else if ((num == 102)) {
                result = ((global::Belsavel.Game.BonusType)(102));
            }
            else if ((num == 200)) {
                result = ((global::Belsavel.Game.BonusType)(200));
            }
            else if ((num == 201)) {
                result = ((global::Belsavel.Game.BonusType)(201));
            }
            else if ((num == 202)) {
                result = ((global::Belsavel.Game.BonusType)(202));
            }
            else if ((num == 6)) {
                // Code 6 is reached only after ten earlier comparisons fail. The cost of a lookup
                // therefore grows with a code's position in the chain, not with its size.
                result = ((global::Belsavel.Game.BonusType)(6));
            }
            else if ((num == 26)) {
                result = ((global::Belsavel.Game.BonusType)(26));
            }
            else if ((num == 27)) {
                result = ((global::Belsavel.Game.BonusType)(27));
            }
            else if ((num == 35)) {
                result = ((global::Belsavel.Game.BonusType)(35));
            }
            else if ((num == 51)) {
                result = ((global::Belsavel.Game.BonusType)(51));
            }
            else if ((num == 53)) {
                result = ((global::Belsavel.Game.BonusType)(53));
            }
            else if ((num == 21)) {
                result = ((global::Belsavel.Game.BonusType)(21));
            }
            else if ((num == 22)) {
                result = ((global::Belsavel.Game.BonusType)(22));
            }
            else if ((num == 301)) {
                // Codes 301 and 302 are the last ones accepted. A stream value such as 299 or 303
                // fails all twenty tests and goes to the throw below.
                result = ((global::Belsavel.Game.BonusType)(301));
            }
            else if ((num == 302)) {
                result = ((global::Belsavel.Game.BonusType)(302));
            }
            else {
                // Unknown numbers throw instead of being cast through. An enum field therefore
                // never holds a code outside the listed set after a read.
                b.ThrowEnumException(typeof(global::Belsavel.Game.BonusType), num);
            }

            // This is reached only after a branch matched, so the returned value always has the
            // same number that was read from the stream.
            return result;
        }
        
        /// <summary>
        /// Conveyor belt pieces are compared by member name but written as the member's integer
        /// value. Read accepts only 0 to 6. If a member's underlying value moved outside that
        /// range, Write would still emit it, and Read would then reject it.
        /// </summary>
        private static void Write(global::Belsavel.Game.ConveyorBeltType a, ProtoBuf.ProtoWriter b) {
            // This writes the same field 1 varint header as the BonusType writer. All seven
            // accepted belt codes are below 128, so each encoded belt type takes exactly two
            // bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            if ((a == ((global::Belsavel.Game.ConveyorBeltType)(0)))) {
                // The number written is the same constant the branch tested, converted back to
                // int, so the output equals the value's own number. Code 0, for example, becomes
                // 08 00.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltType)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltType)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltType)(3)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(3)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltType)(4)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(4)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltType)(5)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(5)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltType)(6)))) {
                // Code 6 is the largest accepted belt type and is written as 08 06.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltType)(6)))), b);
            }
            else {
                // A value such as 7 or -1 ends here. By then the field header bytes are already in
                // the writer, because they were written before the chain began.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Accepts the contiguous codes 0 to 6 and throws on anything else, negative numbers
        /// included.
        /// </summary>
        private static global::Belsavel.Game.ConveyorBeltType Read(global::Belsavel.Game.ConveyorBeltType a, ProtoBuf.ProtoReader b) {
            // The compiler cannot tell that ThrowEnumException never returns. Without this
            // starting value, the final return would read a variable that the else branch never
            // assigns, and the method would not compile.
            global::Belsavel.Game.ConveyorBeltType result = ((global::Belsavel.Game.ConveyorBeltType)(0));
            // The raw number is decoded before any check. A negative int is written by protobuf
            // encoders as a ten-byte varint and decodes back to a negative number here. It then
            // fails every branch and reaches the throw.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(3));
            }
            else if ((num == 4)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(4));
            }
            else if ((num == 5)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(5));
            }
            else if ((num == 6)) {
                result = ((global::Belsavel.Game.ConveyorBeltType)(6));
            }
            else {
                // This is reached for 7 and above, and for any negative number. The call receives
                // both the enum type and the offending number.
                b.ThrowEnumException(typeof(global::Belsavel.Game.ConveyorBeltType), num);
            }

            // Returns the matched belt type. The parameter a is ignored here, as it is in every
            // Read overload in this class.
            return result;
        }
        
        /// <summary>
        /// Directions 0 to 11 are matched by name, and code 12 only by number through a cast. Write
        /// emits 12 even though it has no named member in this check, and Read accepts it. The
        /// named members must keep values within 0 to 11 for the round trip to hold.
        /// </summary>
        private static void Write(global::Belsavel.Game.ConveyorBeltDirection a, ProtoBuf.ProtoWriter b) {
            // The header comes first, then one varint byte. The largest accepted direction, 12, is
            // 0x0C, which is still below 128.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            // Directions are checked in ascending order from 0. Each branch writes the int of the
            // constant it compared, so the number written equals the direction's value.
            if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(0)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(3)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(3)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(4)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(4)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(5)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(5)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(6)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(6)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(7)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(7)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(8)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(8)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(9)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(9)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(10)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(10)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(11)))) {
                // Direction 11 is written as 08 0B.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.ConveyorBeltDirection)(11)))), b);
            }
            else if ((a == ((global::Belsavel.Game.ConveyorBeltDirection)(12)))) {
                // Code 12 is written as the literal 12 rather than through a cast back to int. The
                // bytes are the same form as for the other branches: 08 0C.
                ProtoBuf.ProtoWriter.WriteInt32(12, b);
            }
            else {
                // A direction of 13 or more, or below 0, stops the write here after the header has
                // gone out.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Accepts 0 to 12 inclusive. Each code up to 12 fits in a single varint byte, so with the
        /// 0x08 header every direction takes two bytes.
        /// </summary>
        private static global::Belsavel.Game.ConveyorBeltDirection Read(global::Belsavel.Game.ConveyorBeltDirection a, ProtoBuf.ProtoReader b) {
            // This placeholder lets the method compile. Every accepted number overwrites it before
            // the return, and every other number throws.
            global::Belsavel.Game.ConveyorBeltDirection result = ((global::Belsavel.Game.ConveyorBeltDirection)(0));
            // For the bytes 08 0C the caller has already consumed 08, and this call yields 12.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(3));
            }
            else if ((num == 4)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(4));
            }
            else if ((num == 5)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(5));
            }
            else if ((num == 6)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(6));
            }
            else if ((num == 7)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(7));
            }
            else if ((num == 8)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(8));
            }
            else if ((num == 9)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(9));
            }
            else if ((num == 10)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(10));
            }
            else if ((num == 11)) {
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(11));
            }
            else if ((num == 12)) {
                // Code 12 is the top of the accepted range. It maps back to the same value that
                // Write emits from its last branch.
                result = ((global::Belsavel.Game.ConveyorBeltDirection)(12));
            }
            else {
                // Numbers of 13 and above, and any negative, are rejected with the direction enum
                // type and the raw number.
                b.ThrowEnumException(typeof(global::Belsavel.Game.ConveyorBeltDirection), num);
            }

            // The result is always one of the thirteen values 0 to 12.
            return result;
        }
        
        /// <summary>
        /// Level kinds none, building, game, team and character are written as their integer
        /// values. Read accepts only 0 to 4, so these members must keep values in that range.
        /// </summary>
        private static void Write(global::Belsavel.Game.LevelType a, ProtoBuf.ProtoWriter b) {
            // This writes the same field 1 varint header. A LevelType code follows as a single
            // byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            if ((a == ((global::Belsavel.Game.LevelType)(0)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LevelType)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LevelType)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LevelType)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LevelType)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LevelType)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LevelType)(3)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LevelType)(3)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LevelType)(4)))) {
                // Code 4 is the largest accepted LevelType and is written as 08 04.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LevelType)(4)))), b);
            }
            else {
                // A code of 5 or more, or a negative code, ends the write here once the header is
                // already in the writer.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Accepts 0 to 4. A missing field is not handled here: this method runs only when field 1
        /// is present, and any value outside the range throws.
        /// </summary>
        private static global::Belsavel.Game.LevelType Read(global::Belsavel.Game.LevelType a, ProtoBuf.ProtoReader b) {
            // This default satisfies the compiler's definite-assignment check. The else branch
            // does not assign result, and the compiler cannot see that its call always throws.
            global::Belsavel.Game.LevelType result = ((global::Belsavel.Game.LevelType)(0));
            // Only the value is read here. The caller, which reads the field headers, decides
            // whether field 1 appears at all.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.LevelType)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.LevelType)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.LevelType)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.LevelType)(3));
            }
            else if ((num == 4)) {
                result = ((global::Belsavel.Game.LevelType)(4));
            }
            else {
                // A stored 5, for example, raises the exception here instead of yielding a
                // LevelType outside 0 to 4.
                b.ThrowEnumException(typeof(global::Belsavel.Game.LevelType), num);
            }

            // The result is always one of the five values 0 to 4.
            return result;
        }
        
        /// <summary>
        /// Reminder kinds, from invalid through energy_limit, are written by member value. Even the
        /// member named invalid is written normally and does not throw. Read accepts 0 to 4.
        /// </summary>
        private static void Write(global::Belsavel.Game.LocalNotificationType a, ProtoBuf.ProtoWriter b) {
            // This writes the same field 1 varint header. All five LocalNotificationType codes fit
            // in the single byte that follows.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            if ((a == ((global::Belsavel.Game.LocalNotificationType)(0)))) {
                // Code 0 is written like any other value and produces 08 00. Nothing in this chain
                // treats it specially.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LocalNotificationType)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LocalNotificationType)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LocalNotificationType)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LocalNotificationType)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LocalNotificationType)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LocalNotificationType)(3)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LocalNotificationType)(3)))), b);
            }
            else if ((a == ((global::Belsavel.Game.LocalNotificationType)(4)))) {
                // Code 4 is the highest accepted value and is written as 08 04.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.LocalNotificationType)(4)))), b);
            }
            else {
                // A code of 5 or above, or any negative code, throws here after the header bytes
                // have been written.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Code 0 comes back as a normal value and is not rejected. Only numbers outside 0 to 4
        /// raise the enum exception.
        /// </summary>
        private static global::Belsavel.Game.LocalNotificationType Read(global::Belsavel.Game.LocalNotificationType a, ProtoBuf.ProtoReader b) {
            // The starting value 0 is also a valid result. A read that returns 0 therefore always
            // came from the first branch, because unmatched numbers throw before the return.
            global::Belsavel.Game.LocalNotificationType result = ((global::Belsavel.Game.LocalNotificationType)(0));
            // Decodes one varint. For the bytes 08 03 the caller has already consumed 08, and this
            // call yields 3.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.LocalNotificationType)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.LocalNotificationType)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.LocalNotificationType)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.LocalNotificationType)(3));
            }
            else if ((num == 4)) {
                result = ((global::Belsavel.Game.LocalNotificationType)(4));
            }
            else {
                // Numbers from 5 upwards, and negatives, are rejected here with the enum type and
                // the raw number.
                b.ThrowEnumException(typeof(global::Belsavel.Game.LocalNotificationType), num);
            }

            // The result is always one of 0 to 4.
            return result;
        }
        
        /// <summary>
        /// The four tutorial content kinds are written by member value. Read accepts only 0 to 3,
        /// so a member outside that range would write successfully and then fail to read.
        /// </summary>
        private static void Write(global::Belsavel.Game.TutorialContentType a, ProtoBuf.ProtoWriter b) {
            // There are four accepted codes, each one varint byte after the 0x08 header.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            if ((a == ((global::Belsavel.Game.TutorialContentType)(0)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialContentType)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialContentType)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialContentType)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialContentType)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialContentType)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialContentType)(3)))) {
                // Code 3 is the highest TutorialContentType code and is written as 08 03.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialContentType)(3)))), b);
            }
            else {
                // A code of 4 or more, or a negative code, throws here.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Accepts 0 to 3 and throws on anything else.
        /// </summary>
        private static global::Belsavel.Game.TutorialContentType Read(global::Belsavel.Game.TutorialContentType a, ProtoBuf.ProtoReader b) {
            // This default exists for definite assignment only. Every path that reaches the return
            // has replaced it.
            global::Belsavel.Game.TutorialContentType result = ((global::Belsavel.Game.TutorialContentType)(0));
            // Decodes one varint. A value written by Write for code 2 arrives as 2 and matches the
            // third branch.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.TutorialContentType)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.TutorialContentType)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.TutorialContentType)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.TutorialContentType)(3));
            }
            else {
                // A value of 4, for example, fails all four tests and is rejected here.
                b.ThrowEnumException(typeof(global::Belsavel.Game.TutorialContentType), num);
            }

            // The result is always one of 0 to 3.
            return result;
        }
        
        /// <summary>
        /// The six tutorial step kinds are written by member value. Read accepts 0 to 5.
        /// </summary>
        private static void Write(global::Belsavel.Game.TutorialComponentType a, ProtoBuf.ProtoWriter b) {
            // This writes the same field 1 varint header. Each of the six TutorialComponentType
            // codes follows as one byte.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            if ((a == ((global::Belsavel.Game.TutorialComponentType)(0)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialComponentType)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialComponentType)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialComponentType)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialComponentType)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialComponentType)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialComponentType)(3)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialComponentType)(3)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialComponentType)(4)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialComponentType)(4)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialComponentType)(5)))) {
                // Code 5 is the largest accepted component code and is written as 08 05.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialComponentType)(5)))), b);
            }
            else {
                // A code of 6 or above, or any negative code, ends the write here after the
                // header.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Accepts 0 to 5. The order of the checks does not matter, because each branch compares
        /// against one distinct number.
        /// </summary>
        private static global::Belsavel.Game.TutorialComponentType Read(global::Belsavel.Game.TutorialComponentType a, ProtoBuf.ProtoReader b) {
            // This starting value only keeps the compiler's definite-assignment rule satisfied. It
            // is never the result of an unmatched read, because that path throws.
            global::Belsavel.Game.TutorialComponentType result = ((global::Belsavel.Game.TutorialComponentType)(0));
            // Decodes one varint. For example, the bytes 08 04 give 4 here once the caller has
            // consumed 08.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.TutorialComponentType)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.TutorialComponentType)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.TutorialComponentType)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.TutorialComponentType)(3));
            }
            else if ((num == 4)) {
                result = ((global::Belsavel.Game.TutorialComponentType)(4));
            }
            else if ((num == 5)) {
                result = ((global::Belsavel.Game.TutorialComponentType)(5));
            }
            else {
                // A value of 6, for instance, falls through all six tests and is rejected here.
                b.ThrowEnumException(typeof(global::Belsavel.Game.TutorialComponentType), num);
            }

            // The result is always one of 0 to 5.
            return result;
        }
        
        /// <summary>
        /// The first eighteen highlight kinds are matched by name. Codes 18 to 21 are matched only
        /// by number through casts. Read accepts 0 to 21, so the named members must keep values
        /// within 0 to 17 to stay consistent with it.
        /// </summary>
        private static void Write(global::Belsavel.Game.TutorialHighlightType a, ProtoBuf.ProtoWriter b) {
            // There are twenty-two accepted codes, 0 to 21, all below 128. Every
            // TutorialHighlightType value therefore takes two bytes including its header.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            if ((a == ((global::Belsavel.Game.TutorialHighlightType)(0)))) {
                // Branches 0 to 17 write the int of the constant they tested, so the number
                // written matches the value's own number.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(0)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(1)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(1)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(2)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(2)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(3)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(3)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(4)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(4)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(5)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(5)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(6)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(6)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(7)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(7)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(8)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(8)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(9)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(9)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(10)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(10)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(11)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(11)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(12)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(12)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(13)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(13)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(14)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(14)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(15)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(15)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(16)))) {
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(16)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(17)))) {
                // Code 17 is written as 08 11.
                ProtoBuf.ProtoWriter.WriteInt32(((int)(((global::Belsavel.Game.TutorialHighlightType)(17)))), b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(18)))) {
                // From 18 onwards the literal is written directly, with the same varint result: 18
                // becomes 08 12, 19 becomes 08 13 and 20 becomes 08 14.
                ProtoBuf.ProtoWriter.WriteInt32(18, b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(19)))) {
                ProtoBuf.ProtoWriter.WriteInt32(19, b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(20)))) {
                ProtoBuf.ProtoWriter.WriteInt32(20, b);
            }
            else if ((a == ((global::Belsavel.Game.TutorialHighlightType)(21)))) {
                // Code 21 is the last accepted value and becomes 08 15. A value of 22 falls
                // through to the throw.
                ProtoBuf.ProtoWriter.WriteInt32(21, b);
            }
            else {
                // Any highlight value outside the accepted set stops the write here.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            }

        }
        
        /// <summary>
        /// Accepts the contiguous range 0 to 21 and throws on anything else.
        /// </summary>
        private static global::Belsavel.Game.TutorialHighlightType Read(global::Belsavel.Game.TutorialHighlightType a, ProtoBuf.ProtoReader b) {
            // This default exists only so the method compiles. An unmatched number throws before
            // the return is reached.
            global::Belsavel.Game.TutorialHighlightType result = ((global::Belsavel.Game.TutorialHighlightType)(0));
            // Decodes one varint. The bytes 08 15 give 21 once the caller has consumed the 08
            // header.
            int num = b.ReadInt32();
            if ((num == 0)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(0));
            }
            else if ((num == 1)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(1));
            }
            else if ((num == 2)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(2));
            }
            else if ((num == 3)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(3));
            }
            else if ((num == 4)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(4));
            }
            else if ((num == 5)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(5));
            }
            else if ((num == 6)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(6));
            }
            else if ((num == 7)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(7));
            }
            else if ((num == 8)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(8));
            }
            else if ((num == 9)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(9));
            }
            else if ((num == 10)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(10));
            }
            else if ((num == 11)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(11));
            }
            else if ((num == 12)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(12));
            }
            else if ((num == 13)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(13));
            }
            else if ((num == 14)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(14));
            }
            else if ((num == 15)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(15));
            }
            else if ((num == 16)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(16));
            }
            else if ((num == 17)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(17));
            }
            else if ((num == 18)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(18));
            }
            else if ((num == 19)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(19));
            }
            else if ((num == 20)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(20));
            }
            else if ((num == 21)) {
                result = ((global::Belsavel.Game.TutorialHighlightType)(21));
            }
            else {
                // Numbers from 22 upwards, and any negative, are rejected here with the enum type
                // and the raw number.
                b.ThrowEnumException(typeof(global::Belsavel.Game.TutorialHighlightType), num);
            }

            // The result is always one of the twenty-two values 0 to 21.
            return result;
        }
        
        /// <summary>
        /// Returns the registered key for a type, or -1 when the type is not in knownTypes. Callers
        /// read -1 as "not handled by this model" rather than as an error. A null type is passed
        /// straight to Dictionary.TryGetValue, which throws ArgumentNullException for a null key.
        /// </summary>
        protected override int GetKeyImpl(System.Type a) {
            // Declared without a value because TryGetValue always assigns it: the stored key on a
            // hit, or the default 0 on a miss.
            int result;
            // TryGetValue does one lookup for both the membership test and the value. A duplicate
            // key cannot occur, because the dictionary refuses duplicate types.
            if (knownTypes.TryGetValue(a, out result)) {
                // On a hit, the key stored for the type is returned unchanged.
                return result;
            }
            else {
                // On a miss, the 0 that TryGetValue left in result is not returned, because 0
                // could equal a registered key. Returning -1 keeps a miss distinct from any stored
                // key.
                return -1;
            }

        }
    }
}
