using UnityEngine;
using System.Collections.Generic;

namespace Belsavel.DecorationNodes
{
    /// <summary>
    /// Turns descendant names of the form decoration_node__kind__value[__userdefined__index] into
    /// specifiers. Name parts are compared case-sensitively.
    /// </summary>
    public static class DecorationNodesParser
    {
        /// <summary>
        /// The decoration node legacy delimiter character.
        /// </summary>
        public const string kLegacyDecorationNodeNameDelimiter = ":";

        /// <summary>
        /// The decoration node delimiter character.
        /// </summary>
        public const string kDecorationNodeNameDelimiter = "__";

        /// <summary>
        /// The base name prefix that decoration nodes must use. To name a decoration node, follow the following convention:
        /// decoration_node__TYPENAME__NODESPECIFIER__USERDEFINED?__USERDEFINEDIFY
        /// </summary>
        public const string kDecorationNodeNameBasePrefix = "decoration_node";

        public const string kDecorationNodeSpecifierByNodeType = "type";
        public const string kDecorationNodeSpecifierByNodeExact = "exact";

        public const string kDecorationNodeQualifierUserDefined = "userdefined";

        /// <summary>
        /// Cached array for string.Split.
        /// </summary>
        static string[] kDecorationNodeNameDelimiterAsArray = new string[] { kDecorationNodeNameDelimiter };

        /// <summary>
        /// Recursive function that will go through all children under a GameObject specified and generate decoration node specifiers (see: See DecorationNodeSpecifier.cs).
        /// 
        /// The format of each child GameObject must follow the standard decoration node name format (see: DecorationNodesParser.kDecorationNodeNameBasePrefix).
        /// </summary>
        public static List<DecorationNodeSpecifier> ParseNodes(GameObject targetGO)
        {
            // Returns null, not an empty list, when nothing qualifies. targetGO's own name is
            // never checked, only its descendants'.
            var specifierList = ParseDecorationNodesRecursive(targetGO);

            return specifierList;
        }

        static List<DecorationNodeSpecifier> ParseDecorationNodesRecursive(GameObject go)
        {
            List<DecorationNodeSpecifier> specifierList = null;

            var childEnumerator = go.transform.GetEnumerator();

            while (childEnumerator.MoveNext())
            {
                var childTransform = childEnumerator.Current as Transform;

                // A child's descendants are parsed before the child itself, so deeper specifiers
                // come earlier in the list.
                if (childTransform.childCount > 0)
                {
                    var childrensList = ParseDecorationNodesRecursive(childTransform.gameObject);
                    if (childrensList != null)
                    {
                        if (specifierList == null)
                        {
                            specifierList = new List<DecorationNodeSpecifier>();
                        }

                        specifierList.AddRange(childrensList);
                    }
                }

                var childGO = childTransform.gameObject;

                var name = childGO.name;

                // Shortcut - we'll likely have a lot of children objects, we can bail super quick just by checking for the base decoration node prefix.
                if (name.StartsWith(kDecorationNodeNameBasePrefix) == false)
                {
                    continue;
                }

                // The legacy ":" becomes "__", so "decoration_node:type:CANDLE" and
                // "decoration_node__type__CANDLE" both split to {decoration_node, type, CANDLE}.
                // The single underscore in the prefix is never split.
                string remapped = childGO.name.Replace(kLegacyDecorationNodeNameDelimiter, kDecorationNodeNameDelimiter);
                // Empty parts are dropped, so "a____b" still yields two parts.
                string[] separated = remapped.Split(kDecorationNodeNameDelimiterAsArray, System.StringSplitOptions.RemoveEmptyEntries);

                // Requires a name, a specifier type and a specifier value - e.g. decoration_node:type:CANDLE
                //                                                            {kDecorationNodeNameBasePrefix}:{kDecorationNodeSpecifierByNodeType}:{value}
                if (separated.Length >= 3 && separated[0].Equals(kDecorationNodeNameBasePrefix))
                {
                    int nodeId = -1;
                    string nodeType = null;
                    int nodeIndex = -1;
                    var isUserDefined = false;

                    // The qualifier is only read when there are exactly five parts, e.g.
                    // decoration_node__type__CANDLE__userdefined__2 gives index 2. int.Parse
                    // throws on a non-number.
                    if (separated.Length == 5 && separated[3].Equals(kDecorationNodeQualifierUserDefined))
                    {
                        isUserDefined = true;
                        nodeIndex = int.Parse(separated[4]);
                    }

                    // An unrecognised second part adds no specifier.
                    switch (separated[1])
                    {
                        case kDecorationNodeSpecifierByNodeType:
                            nodeType = separated[2];

                            if (!string.IsNullOrEmpty(nodeType))
                            {
                                if (specifierList == null)
                                {
                                    specifierList = new List<DecorationNodeSpecifier>();
                                }

                                specifierList.Add(new DecorationNodeSpecifier(isUserDefined ? DecorationNodeSpecifier.NodeSpecifierType.USER_DEFINED : DecorationNodeSpecifier.NodeSpecifierType.TYPE,
                                                                              nodeId, nodeType, nodeIndex, childGO.transform));
                            }
                            break;

                        case kDecorationNodeSpecifierByNodeExact:
                            // int.Parse throws FormatException on a non-numeric id, which stops
                            // parsing of the whole hierarchy.
                            nodeId = int.Parse(separated[2]);

                            if (specifierList == null)
                            {
                                specifierList = new List<DecorationNodeSpecifier>();
                            }

                            // With the qualifier, the node becomes USER_DEFINED. The factory then
                            // looks it up by index and ignores this id.
                            specifierList.Add(new DecorationNodeSpecifier(isUserDefined ? DecorationNodeSpecifier.NodeSpecifierType.USER_DEFINED : DecorationNodeSpecifier.NodeSpecifierType.EXACT,
                                                                          nodeId, nodeType, nodeIndex, childGO.transform));

                            break;
                    }

                }
            }

            return specifierList;
        }
    }


}
