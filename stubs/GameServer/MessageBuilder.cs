// Game server stand-in: turns the plain JSON data files into the game's own message objects, by member name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Belsavel.Core.Protobuf;

namespace GameServerStandIn
{
    /// <summary>
    /// Builds an object of a given type from JSON: object properties set the public field or property of
    /// the same name, arrays fill arrays/lists, objects fill dictionaries (and a ProtobufDictionary's
    /// "data"), strings name enum members. "$type" picks a concrete message type where the member is
    /// typed object. Unknown member names are reported, not fatal.
    /// </summary>
    public static class MessageBuilder
    {
        public static Action<string> Warn = s => Console.WriteLine("[GameServer] data: " + s);

        static readonly Assembly GameAssembly = typeof(ProtobufMessage).Assembly;

        public static Type FindType(string name)
        {
            return GameAssembly.GetType(name) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name)).FirstOrDefault(t => t != null);
        }

        public static object Build(Type type, JsonElement json)
        {
            if (json.ValueKind == JsonValueKind.Null) return null;
            if (json.ValueKind == JsonValueKind.Object && json.TryGetProperty("$type", out var typeName))
            {
                type = FindType(typeName.GetString());
                if (type == null)
                {
                    Warn("the game has no class " + typeName.GetString() + "; left out");
                    return null;
                }
            }
            var underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null) type = underlying;
            if (type == typeof(string)) return json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
            if (type == typeof(bool)) return json.GetBoolean();
            if (type.IsEnum) return json.ValueKind == JsonValueKind.String ? Enum.Parse(type, json.GetString(), true) : Enum.ToObject(type, json.GetInt64());
            if (type.IsPrimitive || type == typeof(decimal)) return Convert.ChangeType(json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText(), type, CultureInfo.InvariantCulture);
            if (type == typeof(byte[])) return Convert.FromBase64String(json.GetString());
            if (type == typeof(object)) return PlainValue(json);
            if (type.IsArray)
            {
                var items = json.EnumerateArray().Select(e => Build(type.GetElementType(), e)).ToArray();
                var array = Array.CreateInstance(type.GetElementType(), items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(items[i], i);
                return array;
            }
            var dictionaryType = FindGeneric(type, typeof(IDictionary<,>));
            if (dictionaryType != null && json.ValueKind == JsonValueKind.Object)
            {
                var dictionary = (IDictionary) Activator.CreateInstance(type);
                var args = dictionaryType.GetGenericArguments();
                foreach (var property in json.EnumerateObject())
                {
                    dictionary[Convert.ChangeType(property.Name, args[0], CultureInfo.InvariantCulture)] = Build(args[1], property.Value);
                }
                return dictionary;
            }
            var listType = FindGeneric(type, typeof(IList<>));
            if (listType != null && json.ValueKind == JsonValueKind.Array)
            {
                var list = (IList) Activator.CreateInstance(type);
                foreach (var item in json.EnumerateArray()) list.Add(Build(listType.GetGenericArguments()[0], item));
                return list;
            }
            var result = Activator.CreateInstance(type, true);
            Fill(result, json);
            // A ProtobufDictionary given as parallel "keys"/"values" (keys that are messages) rebuilds its data.
            if (json.ValueKind == JsonValueKind.Object && json.TryGetProperty("keys", out _))
            {
                var hook = type.GetMethod("AfterProtobufDeserialize", Type.EmptyTypes);
                if (hook != null) hook.Invoke(result, null);
            }
            return result;
        }

        /// <summary>
        /// Sets the members named in json on an existing object.
        /// </summary>
        public static void Fill(object target, JsonElement json)
        {
            foreach (var property in json.EnumerateObject())
            {
                if (property.Name == "$type") continue;
                if (property.Name == "$board")
                {
                    SetBoard(target, property.Value.EnumerateArray().Select(r => r.GetString()).ToArray());
                    continue;
                }
                var memberType = MemberType(target.GetType(), property.Name);
                if (memberType == null)
                {
                    Warn(target.GetType().Name + " has no member " + property.Name);
                    continue;
                }
                // A ProtobufDictionary given as a plain JSON object fills its "data" dictionary.
                if (property.Value.ValueKind == JsonValueKind.Object && !property.Value.TryGetProperty("$type", out _)
                    && FindGeneric(memberType, typeof(IDictionary<,>)) == null && MemberType(memberType, "data") != null
                    && FindGeneric(MemberType(memberType, "data"), typeof(IDictionary<,>)) != null && !property.Value.TryGetProperty("data", out _)
                    && !property.Value.TryGetProperty("keys", out _))
                {
                    var holder = Activator.CreateInstance(memberType, true);
                    SetMember(holder, "data", Build(MemberType(memberType, "data"), property.Value));
                    SetMember(target, property.Name, holder);
                    continue;
                }
                SetMember(target, property.Name, Build(memberType, property.Value));
            }
        }

        /// <summary>
        /// A level board drawn as rows of text, top row first: '.' is a playable slot, ' ' no slot, a digit a playable slot
        /// with a preset tile of that color (Tile.Color, as the host's board command prints it).
        /// Fills the level's "slots" (x across, y down from the top row, as the game counts) and "height". The game's board is
        /// always PuzzleBoard.DEFAULT_WIDTH wide: the drawing is centred in it and every other place is a Blocked slot.
        /// </summary>
        static void SetBoard(object level, string[] rows)
        {
            var slotsType = MemberType(level.GetType(), "slots");
            var slotType = slotsType.IsArray ? slotsType.GetElementType() : slotsType.GetGenericArguments()[0];
            var slots = (IList) Activator.CreateInstance(typeof(List<>).MakeGenericType(slotType));
            int width = Belsavel.Puzzle.PuzzleBoard.DEFAULT_WIDTH, left = Math.Max(0, (width - rows.Max(r => r.Length)) / 2);
            for (int row = 0; row < rows.Length; row++)
            {
                for (int x = 0; x < Math.Max(width, left + rows[row].Length); x++)
                {
                    var slot = Activator.CreateInstance(slotType);
                    int drawn = x - left;
                    if (drawn < 0 || drawn >= rows[row].Length || rows[row][drawn] == ' ') SetMember(slot, "type", (int) Belsavel.Game.TileSlot.Type.Blocked);
                    var position = Activator.CreateInstance(MemberType(slotType, "tileSlot"));
                    SetMember(position, "x", x);
                    SetMember(position, "y", row);
                    if (drawn >= 0 && drawn < rows[row].Length && char.IsDigit(rows[row][drawn]))
                    {
                        var tile = new Belsavel.Game.AppTileMessage();
                        tile.primary.type = Belsavel.Game.TilePrimaryPropertyType.Colored;
                        tile.primary.colored = new Belsavel.Game.TilePrimaryPropertyColoredMessage { color = (Belsavel.Game.Tile.Color) (rows[row][drawn] - '0') };
                        SetMember(position, "tile", tile);
                    }
                    SetMember(slot, "tileSlot", position);
                    slots.Add(slot);
                }
            }
            if (slotsType.IsArray)
            {
                var array = Array.CreateInstance(slotType, slots.Count);
                slots.CopyTo(array, 0);
                SetMember(level, "slots", array);
            }
            else
            {
                SetMember(level, "slots", slots);
            }
            SetMember(level, "height", rows.Length);
        }

        static object PlainValue(JsonElement json)
        {
            switch (json.ValueKind)
            {
                case JsonValueKind.String: return json.GetString();
                case JsonValueKind.True: return true;
                case JsonValueKind.False: return false;
                case JsonValueKind.Number: return json.TryGetInt32(out var i) ? (object) i : json.GetDouble();
                default: throw new InvalidOperationException("value typed object needs \"$type\": " + json.GetRawText());
            }
        }

        static Type FindGeneric(Type type, Type generic)
        {
            if (type.IsGenericType && type.GetGenericTypeDefinition() == generic) return type;
            return type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == generic);
        }

        const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        public static Type MemberType(Type type, string name)
        {
            var field = type.GetField(name, Flags);
            if (field != null) return field.FieldType;
            var property = type.GetProperty(name, Flags);
            return property != null && property.CanWrite ? property.PropertyType : null;
        }

        public static object GetMember(object target, string name)
        {
            if (target == null) return null;
            var field = target.GetType().GetField(name, Flags);
            if (field != null) return field.GetValue(target);
            var property = target.GetType().GetProperty(name, Flags);
            return property != null ? property.GetValue(target) : null;
        }

        public static void SetMember(object target, string name, object value)
        {
            var field = target.GetType().GetField(name, Flags);
            if (field != null)
            {
                field.SetValue(target, ConvertTo(value, field.FieldType));
                return;
            }
            var property = target.GetType().GetProperty(name, Flags);
            if (property != null && property.CanWrite) property.SetValue(target, ConvertTo(value, property.PropertyType));
        }

        static object ConvertTo(object value, Type type)
        {
            if (value == null || type.IsInstanceOfType(value)) return value;
            var underlying = Nullable.GetUnderlyingType(type) ?? type;
            if (underlying.IsEnum) return Enum.ToObject(underlying, value);
            return Convert.ChangeType(value, underlying, CultureInfo.InvariantCulture);
        }
    }
}
