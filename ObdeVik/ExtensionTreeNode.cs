using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Class to implementing extension methods for <see cref="TreeNode"/>.
    /// </summary>
    public static class ExtensionTreeNode
    {
        /// <summary>
        /// TreeSearch paints hits in this color and resets all other nodes to black.
        /// </summary>
        private static System.Drawing.Color colorSelect = System.Drawing.Color.Red;
        // Tag:
        //      Dictionary<string, string> für Inhalt: key, value

        // Text:
        //      <key a="0" b="1">value</key>

        /// <summary>
        /// Searches for the next <see cref="TreeNode"/> whichs property
        /// Checked is false.
        /// </summary>
        /// <param name="tcol"><see cref="TreeNodeCollection"/> to search in.</param>
        /// <returns>found <see cref="TreeNode"/> or null if not found</returns>
        public static TreeNode NextNotChecked(this TreeNodeCollection tcol)
        {
            if (tcol != null)
            {
                // Only direct members of the collection are scanned, in collection order.
                foreach (TreeNode node in tcol)
                {
                    if (!node.Checked)
                        return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Searches for the next <see cref="TreeNode"/> whichs property
        /// ImageIndex is not equal 1.
        /// </summary>
        /// <param name="tcol"><see cref="TreeNodeCollection"/> to search in.</param>
        /// <returns>found <see cref="TreeNode"/> or null if not found</returns>
        public static TreeNode NextUntested(this TreeNodeCollection tcol)
        {
            if (tcol != null)
            {
                // Only direct members are scanned. The first node whose ImageIndex differs from 1
                // is returned.
                foreach (TreeNode node in tcol)
                {
                    if (node.ImageIndex != 1)
                        return node;
                }
            }

            return null;
        }

        /// <summary>
        /// Counts how often a <paramref name="nodeToCount"/> occurs in
        /// <paramref name="node"/>'s <see cref="TreeNode.Nodes"/>.
        /// </summary>
        /// <param name="node">current root node</param>
        /// <param name="nodeToCount"></param>
        /// <param name="count">counts how many nodes have been equaled</param>
        /// <param name="rekursiv">determines whether all child nodes should be counted</param>
        public static void CountNode(this TreeNode node, TreeNode nodeToCount, ref int count, Boolean rekursiv)
        {
            if (nodeToCount == null)
                return;

            // Matching is by ToolTipText, not by node identity. A null nodeToCount leaves count
            // unchanged.
            CountNodeByToolTip(node, nodeToCount.ToolTipText, ref count, rekursiv);
        }

        /// <summary>
        /// Counts how often a <paramref name="toolTipText"/> occurs in
        /// <paramref name="node"/>'s <see cref="TreeNode.Nodes"/>.
        /// </summary>
        /// <param name="node">current root node</param>
        /// <param name="toolTipText">node's ToolTipText to determine</param>
        /// <param name="count">counts how many nodes have been equaled</param>
        /// <param name="rekursiv">determines whether all child nodes should be counted</param>
        public static void CountNodeByToolTip(this TreeNode node, String toolTipText, ref int count, Boolean rekursiv)
        {
            if (node == null)
                return;

            // The start node itself is counted in both modes. count is only added to, so the
            // caller has to reset it.
            if (node.ToolTipText == toolTipText)
                count++;

            if (rekursiv)
            {
                foreach (TreeNode n in node.Nodes)
                    CountNodeByToolTip(n, toolTipText, ref count, rekursiv);
            }
            else
            {
                // Without rekursiv, only direct children are added and grandchildren are not.
                foreach (TreeNode n in node.Nodes)
                {
                    if (n.ToolTipText == toolTipText)
                        count++;
                }
            }
        }

        /// <summary>
        /// Determines how often the <paramref name="node"/> occurs in
        /// <paramref name="parentNode"/>'s <see cref="TreeNode.Nodes"/>.
        /// </summary>
        /// <param name="node">node to search nodes for</param>
        /// <param name="parentNode">node containing child nodes</param>
        /// <param name="nodeIndex">node's index</param>
        /// <returns>number of the node's occurances</returns>
        public static int CountSameNodeInParent(this TreeNode node, TreeNode parentNode, out int nodeIndex)
        {
            int count = 0;
            nodeIndex = 0;

            if (node == null || parentNode == null)
                return count;

            foreach (TreeNode n in parentNode.Nodes)
            {
                // Only siblings with the same ToolTipText are counted. nodeIndex is 1-based among
                // them.
                if (n.ToolTipText == node.ToolTipText)
                {
                    count++;
                    // Siblings [a, b, a, a] with node being the second "a" return 3 with nodeIndex
                    // 2. If no sibling has node's Name, nodeIndex stays 0.
                    if (n.Name == node.Name)
                        nodeIndex = count;
                }
            }

            return count;
        }

        /// <summary>
        /// Tries to find the <paramref name="indexToFind"/>th node with same ToolTipText as 
        /// <paramref name="node"/>'s ToolTipText.
        /// </summary>
        /// <param name="node">node containing child nodes</param>
        /// <param name="indexToFind">index the returned nodes index is nearest to</param>
        /// <param name="toolTipText">node's ToolTipText to search for</param>
        /// <returns>node with nearest index of node having same ToolTipText</returns>
        public static TreeNode GetNodeByIndex(this TreeNode node, uint indexToFind, string toolTipText)
        {
            // The candidates are collected from the whole subtree, including node itself, in
            // pre-order.
            List<TreeNode> sameNodes = new List<TreeNode>();
            FindNodesByToolTipText(node, ref sameNodes, toolTipText);

            TreeNode currentMinIndexNode = null;
            long minIndexDelta = long.MaxValue;

            foreach (TreeNode actualNode in sameNodes)
            {
                int actualIndex = 0;
                GetNodeIndex(node, actualNode.Name, ref actualIndex);
                // uint minus int is computed as long, so the difference cannot wrap. For example,
                // indexToFind 5 and actualIndex 7 give a delta of 2.
                long indexDelta = Math.Abs(indexToFind - actualIndex);

                // sameNodes is in pre-order, so actualIndex only grows and the delta falls, then
                // rises. The first delta that does not shrink ends the search. On a tie the
                // earlier node wins, and with no match the result is null.
                if (minIndexDelta > indexDelta)
                {
                    minIndexDelta = indexDelta;
                    currentMinIndexNode = actualNode;
                }
                else // since all nodes were created consecutively no other nodes can be matched
                    break;
            }

            return currentMinIndexNode;
        }

        /// <summary>
        /// Gets the index of the node matching by its name.
        /// </summary>
        /// <param name="node">current root node</param>
        /// <param name="name">node's name to search for</param>
        /// <param name="nodeIndex">counted index</param>
        /// <returns>true if the node was found</returns>
        public static bool GetNodeIndex(this TreeNode node, String name, ref int nodeIndex)
        {
            if (node != null)
            {
                if (node.Name == name)
                {
                    return true;
                }

                foreach (TreeNode n in node.Nodes)
                {
                    // The index counts in pre-order from the start node, which is 0. For
                    // root→(A→A1, B), A is 1, A1 is 2 and B is 3. The caller must start at 0. When
                    // nothing is found, the index ends at the number of descendants.
                    nodeIndex++;
                    if (GetNodeIndex(n, name, ref nodeIndex))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the visible index of the node matching by its name.
        /// Includes Artributes in count.
        /// </summary>
        /// <param name="node">current root node</param>
        /// <param name="name">node's name to search for</param>
        /// <param name="nodeIndex">counted index</param>
        /// <returns>true if the node was found</returns>
        public static bool GetXMLNodeIndex(this TreeNode node, String name, ref int nodeIndex)
        {
            if (node != null)
            {
                if (node.Name == name)
                {
                    return true;
                }

                foreach (TreeNode n in node.Nodes)
                {
                    nodeIndex++;

                    // The Tag of the parent decides the step, so every node with children must
                    // carry a Dictionary<string, string> Tag.
                    Dictionary<string, string> nodeData = (Dictionary<string, string>)node.Tag;
                    // Each child adds 2 when the parent's only entry is keyed by the child's
                    // ToolTipText, and 3 otherwise.
                    if (nodeData.Count == 1 && nodeData.ContainsKey(n.ToolTipText))
                        nodeIndex++;
                    else
                        nodeIndex += 2;

                    if (GetXMLNodeIndex(n, name, ref nodeIndex))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Calculates all <see cref="TreeNode"/>s under root <paramref name="node"/> and writes them
        /// into a dictionary.
        /// </summary>
        /// <param name="node">current root node</param>
        /// <param name="stats">Reference dictionary to store the calculations into.</param>
        public static void StatCountNodes(this TreeNode node, ref Dictionary<string, int> stats)
        {
            if (node == null || stats == null)
                return;

            // The start node is tallied too, under its ToolTipText.
            stats.IncValue(node.ToolTipText, 1);
            foreach (TreeNode n in node.Nodes)
                StatCountNodes(n, ref stats);
        }

        /// <summary>
        /// Changes the <paramref name="node"/>'s Name to a new GUID for the purpose of preventing
        /// doublicated node names.
        /// </summary>
        /// <param name="node">node which Name property is to be changed</param>
        public static void ChangeNodeName(this TreeNode node)
        {
            if (node == null)
                return;

            // generating a sufficiently unique Name
            node.Name = node.ToolTipText + Guid.NewGuid().ToString();
        }

        /// <summary>
        /// Changes the <paramref name="node"/>'s and its child nodes' Name to a new GUID 
        /// for the purpose of preventing doublicated node names.
        /// </summary>
        /// <param name="node">node which Name property is to be changed</param>
        public static void ChangeNodeNameRekursiv(this TreeNode node)
        {
            if (node == null)
                return;

            // generating a sufficiently unique Name
            node.Name = node.ToolTipText + Guid.NewGuid().ToString();
            // The whole subtree is renamed, so no copied descendant keeps a Name that Nodes.Find
            // would also match in the original.
            foreach (TreeNode n in node.Nodes)
            {
                ChangeNodeNameRekursiv(n);
            }
        }

        /// <summary>
        /// Makes a clone of given <paramref name="node"/>.
        /// </summary>
        /// <param name="node">node to be cloned</param>
        /// <returns>cloned and renamed node</returns>
        public static TreeNode CopyNode(this TreeNode node)
        {
            if (node == null)
                return null;

            TreeNode tn = (TreeNode)node.Clone();
            // The clone is renamed so that Name lookups can tell it apart from its source.
            ChangeNodeNameRekursiv(tn);
            return tn;
        }

        /// <summary>
        /// Sorts a nodes child nodes by a given order.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="orderList"></param>
        /// <param name="rekursiv"></param>
        public static void SortNodeByList(this TreeNode node, List<string> orderList, Boolean rekursiv)
        {
            if (node == null || orderList == null)
                return;

            foreach (string str in orderList)
            {
                foreach (TreeNode n in node.Nodes)
                {
                    // For each prefix, only the first child whose Name starts with it is moved.
                    if (n.Name.StartsWith(str))
                    {
                        string name = n.Name;
                        TreeNode tn = (TreeNode)n.Clone();
                        n.Remove();
                        tn.Name = name;
                        tn.ExpandAll();
                        // Every match goes to index 0, so the last prefix in orderList ends up
                        // first. Order ["a","b"] turns b1,x,a1 into b1,a1,x.
                        node.Nodes.Insert(0, tn);
                        // The collection was changed, so enumerating it must stop here.
                        break;
                    }
                }
            }

            if (rekursiv)
            {
                foreach (TreeNode n in node.Nodes)
                    SortNodeByList(n, orderList, true);
            }
        }

        /// <summary>
        /// Sorts nodes alphabetically by node content.
        /// </summary>
        /// <param name="node">node containing at least one child</param>
        /// <param name="rekursiv">determines whether all nodes of the given root node are sorted</param>
        public static void SortNodeByText(this TreeNode node, Boolean rekursiv)
        {
            if (node == null)
                return;

            // Each child in turn is moved before the first child that sorts after it, which leaves
            // all children in order. The outer loop walks a copy, because the children move.
            foreach (TreeNode n in node.Nodes.Cast<TreeNode>().ToList())
            {
                foreach (TreeNode nn in node.Nodes)
                {
                    // String.Compare with no options is culture-sensitive and case-sensitive.
                    if (String.Compare(n.Text, nn.Text) < 0)
                    {
                        string name = n.Name;
                        TreeNode tn = (TreeNode)n.Clone();
                        n.Remove();
                        tn.Name = name;
                        tn.ExpandAll();
                        node.Nodes.Insert(nn.Index, tn);
                        // Leaves the inner loop, because the collection was changed.
                        break;
                    }
                }
            }
            if (rekursiv)
            {
                foreach (TreeNode n in node.Nodes)
                    SortNodeByText(n, true);
            }
        }
        /// <summary>
        /// Checks whether given <see cref="TreeNode"/> collection contains <see cref="TreeNode"/> with 
        /// given text as ToolTipText.
        /// </summary>
        /// <param name="nodes">node collection to be searched</param>
        /// <param name="text">text to be compared</param>
        /// <returns>existence as boolean</returns>
        public static Boolean ContainsToolTip(this TreeNodeCollection nodes, String text)
        {
            if (nodes != null)
            {
                foreach (TreeNode n in nodes)
                {
                    if (n.ToolTipText.Equals(text))
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Finds child node by given ToolTipText.
        /// </summary>
        /// <param name="node">node placed before desired node</param>
        /// <param name="text">text to be compared</param>
        /// <returns>desired node or null</returns>
        public static TreeNode FindChildByToolTipText(this TreeNode node, String text)
        {
            TreeNode tn = null;
            if (node != null)
            {
                foreach (TreeNode t in node.Nodes)
                {
                    if (t.ToolTipText == text)
                    {
                        tn = t;
                        break;
                    }
                }
            }

            return tn;
        }

        /// <summary>
        /// Finds the next parent whose ToolTipText equals <paramref name="parentName"/>.
        /// </summary>
        /// <param name="node">current/start node</param>
        /// <param name="parentName">to search name as string</param>
        /// <returns>found node or null</returns>
        public static TreeNode FindNextParent(this TreeNode node, String parentName)
        {
            if (node == null)
                return null;

            // The search starts at the parent, so node itself is never returned. Null means no
            // ancestor matches.
            TreeNode tn = node.Parent;
            while (tn != null && tn.ToolTipText != parentName)
                tn = tn.Parent;

            return tn;
        }

        /// <summary>
        /// Finds <see cref="TreeNode"/> by node's Name property.
        /// </summary>
        /// <param name="n"><see cref="TreeNode"/> which childs contain desired <paramref name="node"/></param>
        /// <param name="node"><see cref="TreeNode"/> to be found by its Name property</param>
        /// <param name="index">index of desired node if more than one found matching the criteria</param>
        /// <returns>desired node or null</returns>
        public static TreeNode FindNode(this TreeNode n, TreeNode node, int index = 0)
        {
            if (node == null)
                return null;

            return n.FindNodeByName(node.Name, index);
        }

        /// <summary>
        /// Finds <see cref="TreeNode"/> by name.
        /// </summary>
        /// <param name="node"><see cref="TreeNode"/> which childs contain desired <paramref name="name"/></param>
        /// <param name="name"><see cref="TreeNode"/>'s Name to be found</param>
        /// <param name="index">index of desired node if more than one found matching the criteria</param>
        /// <returns>desired node or null</returns>
        public static TreeNode FindNodeByName(this TreeNode node, String name, int index = 0)
        {
            if (node == null || name.IsNullOrEmpty())
                return null;

            // Nodes.Find matches on Name across all descendants but not on node itself. index
            // picks among several matches in the order Find returns them.
            var found = node.Nodes.Find(name, true);
            return (found != null && found.Length > index) ? found[index] : null;
        }

        /// <summary>
        /// Finds <see cref="TreeNode"/> by a ToolTipText <paramref name="text"/> and 
        /// optionally by a given <paramref name="index"/>.
        /// </summary>
        /// <param name="node"><see cref="TreeNode"/> which childs contain desired <paramref name="text"/>'s node.</param>
        /// <param name="text">text to look for as ToolTipText</param>
        /// <param name="index">index of desired node if more than one found matching the criteria</param>
        /// <returns>desired node or null</returns>
        public static TreeNode FindNodeByToolTipText(this TreeNode node, String text, int index = 0)
        {
            if (node == null)
                return null;

            List<TreeNode> foundNodes = new List<TreeNode>();
            FindNodesByToolTipText(node, ref foundNodes, text);

            // Matches include node itself and are counted in pre-order, so index 1 is the second
            // match.
            return (foundNodes.Count > index) ? foundNodes[index] : null;
        }

        /// <summary>
        /// Finds all <see cref="TreeNode"/>s which ToolTipText contains given <paramref name="text"/>.
        /// </summary>
        /// <param name="node"><see cref="TreeNode"/> which childs contain desired <paramref name="text"/>'s node.</param>
        /// <param name="foundNodes">list to add the found nodes to</param>
        /// <param name="text">text to look for as ToolTipText</param>
        public static void FindNodesByToolTipText(this TreeNode node, ref List<TreeNode> foundNodes, String text)
        {
            if (node == null || foundNodes == null)
                return;

            // Matching is by equal ToolTipText. Results are appended to the caller's list, which
            // is not cleared.
            if (node.ToolTipText == text)
                foundNodes?.Add(node);

            foreach (TreeNode n in node.Nodes)
                FindNodesByToolTipText(n, ref foundNodes, text);
        }

        /// <summary>
        /// Finds all <see cref="TreeNode"/>s which ToolTipText contains given <paramref name="toolTipText"/>
        /// and text contains <paramref name="textToFind"/>.
        /// </summary>
        /// <param name="node"><see cref="TreeNode"/> which childs contain desired <paramref name="textToFind"/>'s node.</param>
        /// <param name="toolTipText">text to look for as ToolTipText</param>
        /// <param name="textToFind">text to be found</param>
        /// <returns>list with found nodes, empty if none were found</returns>
        public static List<TreeNode> FindNodesContainsText(this TreeNode node, String toolTipText, String textToFind)
        {
            List<TreeNode> foundNodes = new List<TreeNode>();

            if (node == null)
                return foundNodes;

            FindNodesByToolTipText(node, ref foundNodes, toolTipText);
            if (foundNodes.Count == 0)
                return foundNodes;

            List<TreeNode> returnNodes = new List<TreeNode>();
            foreach (TreeNode actualNode in foundNodes)
            {
                // Contains is ordinal and case-sensitive.
                if (actualNode.Text.Contains(textToFind))
                    returnNodes.Add(actualNode);
            }
            return returnNodes;
        }

        /// <summary>
        /// Similar to <see cref="FindNodesContainsText"/>, but used to find specified
        /// <paramref name="attrValue"/>
        /// in node's specified attribute <paramref name="toolTipText"/>, not just anywhere in text.
        /// </summary>
        /// <param name="node"><see cref="TreeNode"/> which childs contain desired <paramref name="attrValue"/>'s node.</param>
        /// <param name="toolTipText">text to look for as ToolTipText</param>
        /// <param name="attrValue">attribute text to be found</param>
        /// <returns>list with found nodes, empty if none were found</returns>
        public static List<TreeNode> FindNodesWithAttrValue(this TreeNode node, String toolTipText, String attrValue)
        {
            if (node == null || attrValue.IsNullOrEmpty())
                return new List<TreeNode>();

            // The search pattern is ="value", so it matches that value in any attribute. attrValue
            // 42 finds both id="42" and ref="42".
            string textToFind = "=\"" + attrValue + "\"";
            return node.FindNodesContainsText(toolTipText, textToFind);
        }

        /// <summary>
        /// Similar to <see cref="FindNodesWithAttrValue"/>, but used to find specified
        /// <paramref name="attrValue"/> in nodes from a given <paramref name="list"/>.
        /// </summary>
        /// <param name="list">lists of nodes to search for matching criteria</param>
        /// <param name="toolTipText">text to look for as ToolTipText</param>
        /// <param name="attrValue">attribute text to be found</param>
        /// <returns>list with found nodes, empty if none were found</returns>
        public static List<TreeNode> FindNodesWithAttrValue(this List<TreeNode> list, String toolTipText, String attrValue)
        {
            List<TreeNode> nodes = new List<TreeNode>();
            if (list == null || attrValue.IsNullOrEmpty())
                return nodes;

            foreach (TreeNode n in list)
            {
                // A node that lies under several list entries appears once per entry.
                string textToFind = "=\"" + attrValue + "\"";
                List<TreeNode> foundNodes = n.FindNodesContainsText(toolTipText, textToFind);
                foreach (TreeNode fn in foundNodes)
                    nodes.Add(fn);
            }
            return nodes;
        }

        /// <summary>
        /// Finds all parent nodes with matching parameters.
        /// </summary>
        /// <param name="node">start node</param>
        /// <param name="parentName">String for parent node's name to be found</param>
        /// <param name="pparentName">String for parent of parent node's name to be found</param>
        /// <returns>list with found nodes, empty if none were found</returns>
        public static List<TreeNode> FindParentByPParent(this TreeNode node, String parentName, String pparentName)
        {
            List<TreeNode> targetNodes = new List<TreeNode>();

            if (node == null)
                return targetNodes;

            node.FindNodesByToolTipText(ref targetNodes, parentName);
            // The parent filter is applied only when more than one node matches. A single match is
            // returned without checking its parent.
            if (targetNodes.Count > 1)
            {
                if (!pparentName.IsNullOrEmpty())
                {
                    List<TreeNode> sameTargetNodes = new List<TreeNode>();
                    foreach (TreeNode target in targetNodes)
                    {
                        if (target.Parent != null)
                        {
                            if (target.Parent.ToolTipText == pparentName)
                            {
                                sameTargetNodes.Add(target);
                            }
                        }
                    }

                    targetNodes = sameTargetNodes;
                }
            }
            return targetNodes;
        }

        /// <summary>
        /// Finds nearest parent <see cref="TreeNode"/> by given parameter.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public static TreeNode FindParentByToolTipText(this TreeNode node, String text)
        {
            if (node == null || node.Parent == null)
                return null;
            // Like FindNextParent, node itself is never a candidate.
            if (node.Parent.ToolTipText == text)
            {
                return node.Parent;
            }

            return FindParentByToolTipText(node.Parent, text);
        }

        /// <summary>
        /// Replaces single XML special characters in a node text to avoid
        /// <see cref="System.Xml.XmlException"/>.
        /// </summary>
        /// <param name="node">node to be normalized</param>
        /// <returns>XML compatible node text or given node text</returns>
        public static String FormatNodeTextToXMLSpecialCharacters(this TreeNode node)
        {
            if (node == null)
                return null;

            Dictionary<string, string> dic = node.ToDictionary();
            Dictionary<string, string> new_dic = new Dictionary<string, string>();

            // Allowed XML special characters are:
            // W3C Namespaces in XML 1.0 (Third Edition) - https://www.w3.org/TR/2009/REC-xml-names-20091208/#encodingReferences

            string value;
            bool isModified = false;
            // The check is made per value. Once a value contains the entity anywhere, no bare
            // character of that kind in it is replaced; for '&', "&lt;" and "&gt;" count as well.
            // For example "a<b" becomes "a&lt;b", but "&lt; and <" stays as it is.
            foreach(string key in dic.Keys)
            {
                value = dic[key];
                // '&' has to be escaped before '<' and '>'. If it ran later, the '&' inside a
                // freshly written "&lt;" or "&gt;" would be escaped again into "&amp;lt;".
                if (value.Contains('&') && !value.Contains("&amp;") && !value.Contains("&lt;") && !value.Contains("&gt;")) // "&" WICHTIG! ERST "&"!
                {
                    value = value.Replace("&", "&amp;");
                    isModified = true;
                }
                if (value.Contains('<') && !value.Contains("&lt;"))
                {
                    value = value.Replace("<", "&lt;");
                    isModified = true;
                }
                if (value.Contains('>') && !value.Contains("&gt;"))
                {
                    value = value.Replace(">", "&gt;");
                    isModified = true;
                }

                new_dic.Add(key, value);
            }

            // all single characters were replaced
            if (isModified)
            {
                return XmlIO.CreateNodeText(node.ToolTipText, new_dic);
            }
            else
            {
                return node.Text;
            }
        }

        /// <summary>
        /// Determines whether node should contain a special German character.
        /// </summary>
        /// <param name="node">node to be determined</param>
        /// <returns>boolean value</returns>
        public static Boolean HasUmlaut(this TreeNode node)
        {
            if (node == null)
                return false;

            string str = node.Text;
            int strLen = str.Length;
            Boolean expectSpecialChar = false;

            for (int i = 0; i < strLen; i++)
            {
                // Only lowercase ä, ö, ü and ß are checked. Uppercase umlauts are not.
                if (str[i] == 'ä' || str[i] == 'ö' || str[i] == 'ü' || str[i] == 'ß')
                {
                    expectSpecialChar = true;
                    break;
                }
            }

            return expectSpecialChar;
        }

        /// <summary>
        /// Recreates the node new with changed name and key value from its tag.
        /// </summary>
        /// <param name="node">node to be recreated</param>
        /// <param name="nameNeu">new node Name</param>
        /// <param name="dic">dictionary with new values</param>
        /// <returns>new node</returns>
        public static TreeNode RecreateNode(this TreeNode node, String nameNeu, Dictionary<String, String> dic)
        {
            if (node == null)
                return null;

            // neuen Knoten
            TreeNode treeNodeNeu = CreateTreeNode(nameNeu, dic);

            // vorhandene Kindknoten zu ihm hinzufügen
            foreach (TreeNode n in node.Nodes)
                treeNodeNeu.Nodes.Add(n.CopyNode());

            // Vater des aktuellen Knoten holen und neuen Knoten hinzufügen
            TreeNodeCollection siblings = node.Parent != null ? node.Parent.Nodes : node.TreeView?.Nodes;
            // The siblings are read before Remove clears Parent and TreeView. A root node's
            // siblings are its tree view's nodes; a node in no tree has none, and the new node is
            // only returned.
            node.Remove();
            // The new node goes to the end of the siblings, so it loses its old position and gets
            // a new Name from CreateTreeNode.
            siblings?.Add(treeNodeNeu);

            return treeNodeNeu;
        }

        /// <summary>
        /// Recreates available node and updates value of given key in its tag.
        /// </summary>
        /// <param name="node">node to be recreated and updated</param>
        /// <param name="key">key whichs value is to be updated</param>
        /// <param name="value">new value</param>
        public static void RecreateNodeValues(this TreeNode node, String key, String value)
        {
            if (node == null)
                return;

            // The existing Tag dictionary is changed in place. An empty value removes the key, and
            // a new key is added only with a non-empty value.
            if (((Dictionary<string, string>)node.Tag).ContainsKey(key))
            {
                if (value.IsNullOrEmpty())
                    ((Dictionary<string, string>)node.Tag).Remove(key);
                else
                    ((Dictionary<string, string>)node.Tag)[key] = value;
            }
            else if (!value.IsNullOrEmpty())
            {
                ((Dictionary<string, string>)node.Tag).Add(key, value);
            }

            if (node.Parent != null)
            {
                // A node with a parent is replaced by a renamed copy appended at the end of its
                // siblings. The caller's node reference is detached afterwards.
                TreeNode newNode = node.CopyNode();
                newNode.Text = XmlIO.CreateNodeText(newNode.ToolTipText, (Dictionary<string, string>)node.Tag);
                // The copy shares the same Tag dictionary instance as the detached node.
                newNode.Tag = node.Tag;

                TreeNode parentNode = node.Parent;
                node.Remove();
                parentNode.Nodes.Add(newNode);
            }
            else
            {
                node.Text = XmlIO.CreateNodeText(node.ToolTipText, (Dictionary<string, string>)node.Tag);
                node.Tag = node.Tag;
            }
        }

        /// <summary>
        /// Replaces node's Text property t by inserted <paramref name="suche"/> if 
        /// available by <paramref name="ersetze"/>. Uses method <see cref="String.Replace(String, String)"/>.
        /// </summary>
        /// <param name="node">node to be searched and modified</param>
        /// <param name="suche">text to be searched for</param>
        /// <param name="ersetze">text intended to replace the searched text</param>
        public static void ReplaceText(this TreeNode node, String suche, String ersetze)
        {
            if (node == null || string.IsNullOrEmpty(suche))
                return;

            // A plain ordinal replace over the whole Text, including the element name, attribute
            // names and values. For example, replacing "1" by "2" turns "<a x=\"1\">1</a>" into
            // "<a x=\"2\">2</a>". Update then rereads the name and Tag.
            node.Update(node.Text.Replace(suche, ersetze));
        }

        /// <summary>
        /// Updates node's Text, Name, ToolTipText and Tag properties by custom <paramref name="text"/>.
        /// </summary>
        /// <param name="node">node to be updated</param>
        /// <param name="text">text to be updated with</param>
        public static void Update(this TreeNode node, string text)
        {
            if (node == null || string.IsNullOrEmpty(text))
                return;

            // Text without both '<' and '>' is ignored and leaves the node untouched.
            if (!text.Contains('<') || !text.Contains('>'))
                return;

            // The old ToolTipText is kept to swap the prefix of Name, which is ToolTipText
            // followed by a GUID.
            string toolTipOld = node.ToolTipText;
            node.Text = text;
            // GetNodeNameFromText reads node.Text, so Text has to be assigned first.
            string toolTipNew = GetNodeNameFromText(node);
            node.ToolTipText = toolTipNew;
            node.Name = node.Name.Replace(toolTipOld, toolTipNew);
            // Tag is derived from the new Text, not carried over.
            node.Tag = node.ToDictionary();
        }

        /// <summary>
        /// Updates node's Text property by replacing occurences of ToolTipText
        /// by given <paramref name="neuerName"/> and makes the new name ToolTipText.
        /// </summary>
        /// <param name="node">node containing Text property to be replaced</param>
        /// <param name="neuerName">text to replace the occurence of node's ToolTipText</param>
        public static void UpdateByName(this TreeNode node, string neuerName)
        {
            if (node == null)
                return;

            // Text and Name are rewritten with the old ToolTipText, so ToolTipText may only be
            // replaced afterwards. In Text only the start and end tag names are replaced: with
            // ToolTipText "a" and new name "item", "<a x=\"a\">a</a>" becomes
            // "<item x=\"a\">a</item>". An empty ToolTipText makes the Name's String.Replace throw
            // before anything changes.
            node.Name = node.Name.Replace(node.ToolTipText, neuerName);
            node.Text = node.Text.Replace("<" + node.ToolTipText, "<" + neuerName).Replace("</" + node.ToolTipText, "</" + neuerName);
            // Tag is rebuilt from the new Text so that it matches.
            node.ToolTipText = neuerName;
            node.Tag = node.ToDictionary();
        }

        /// <summary>
        /// Updates node's Name, Text and ToolTipText to mimic given <paramref name="nodeFrom"/>.
        /// </summary>
        /// <param name="node">node to update</param>
        /// <param name="nodeFrom">node with properties for target node</param>
        public static void UpdateByNode(this TreeNode node, TreeNode nodeFrom)
        {
            if (node == null || nodeFrom == null)
                return;

            // Name is computed while node still has its own ToolTipText. Name keeps its own GUID,
            // so it stays distinct from nodeFrom.
            node.Name = node.Name.Replace(node.ToolTipText, nodeFrom.ToolTipText);
            node.Text = nodeFrom.Text;
            node.ToolTipText = nodeFrom.ToolTipText;
            // Both nodes now refer to the same dictionary instance, so a change through one is
            // seen by the other.
            node.Tag = nodeFrom.Tag;
        }

        /// <summary>
        /// Gets Tag, Text's attributes and calls UpdateNodeValues(Dictionary(node), key, value).
        /// </summary>
        /// <param name="node">node to be updated</param>
        /// <param name="key">key whichs value is to be updated</param>
        /// <param name="value">new value</param>
        public static void UpdateNodeValues(this TreeNode node, String key, String value)
        {
            if (node == null)
                return;

            Dictionary<string, string> nodeUserData = (Dictionary<string, string>)node.GetMemberValue("userData");

            if (!nodeUserData.IsNullOrEmpty())
            {
                // value is the same, so no need to update
                if (nodeUserData.ContainsKey(key) && nodeUserData[key] == value)
                    return;
            }

            string nodeValue = node.GetNodeValue();
            var nodeAttributes = node.GetNodeAttributes();
            // A key equal to ToolTipText addresses the element value, not an attribute.
            if (key == node.ToolTipText)
            {
                nodeValue = value;
            }
            else if (nodeAttributes.ContainsKey(key))
            {
                // An empty value deletes the attribute instead of storing an empty one.
                if (String.IsNullOrEmpty(value))
                    nodeAttributes.Remove(key);
                else
                    nodeAttributes[key] = value;
            }
            else if (!value.IsNullOrEmpty())
            {
                nodeAttributes.Add(key, value);
            }

            // The Text is built from the attributes and the value kept apart. The value is added
            // to the dictionary only afterwards, so it is not written out as an attribute.
            node.Text = XmlIO.CreateNodeText(node.ToolTipText, nodeAttributes, nodeValue);
            if (!nodeValue.IsNullOrEmpty())
                nodeAttributes.Add(node.ToolTipText, nodeValue);
            node.Tag = nodeAttributes;
        }

        /// <summary>
        /// Gets Tag, Text's attributes and calls UpdateNodeValues(Dictionary(node), key, value).
        /// </summary>
        /// <param name="node">node to be updated</param>
        /// <param name="key">key whichs value is to be updated</param>
        /// <param name="value">new value</param>
        [Obsolete("Method is deprecated, please use UpdateNodeValues instead.")]
        public static void UpdateNodeValues_Old(this TreeNode node, String key, String value)
        {
            if (node == null)
                return;

            var tag = node.ToDictionary();
            if (tag.Keys.Contains(key))
            {
                if (String.IsNullOrEmpty(value))
                    tag.Remove(key);
                else
                    tag[key] = value;
            }
            else if (!value.IsNullOrEmpty())
            {
                tag.Add(key, value);
            }

            node.Text = XmlIO.CreateNodeText(node.ToolTipText, tag);
            node.Tag = tag;
        }

        /// <summary>
        /// Adds node to given <paramref name="node"/> and returns it. <paramref name="name"/> should be 
        /// identified in given dictionary <paramref name="dic"/>'s content.
        /// </summary>
        /// <param name="node">parent node for new node</param>
        /// <param name="name">new node's ToolTipText</param>
        /// <param name="dic">dictionary with new values</param>
        /// <returns>created new node</returns>
        public static TreeNode AppendTreeNode(this TreeNode node, String name, Dictionary<String, String> dic)
        {
            if (node == null)
                return null;

            TreeNode tn = CreateTreeNode(name, dic);
            node.Nodes.Add(tn);

            return tn;
        }

        /// <summary>
        /// Adds node to given <paramref name="node"/> and returns it.
        /// </summary>
        /// <param name="node">parent node for new node</param>
        /// <param name="name">new node's ToolTipText</param>
        /// <param name="key">dictionary key</param>
        /// <param name="value">dictionary key value</param>
        /// <returns>created new node</returns>
        public static TreeNode AppendTreeNodeUnsorted(this TreeNode node, String name, String key, String value)
        {
            if (node == null)
                return null;

            Dictionary<String, String> dic = new Dictionary<String, String>();
            // A null or empty key creates a node without values.
            if (!String.IsNullOrEmpty(key))
                dic.Add(key, value);

            TreeNode tn = CreateTreeNode(name, dic);
            node.Nodes.Add(tn);

            return tn;
        }

        /// <summary>
        /// Creates dictionaries for all nodes under given <paramref name="node"/> recursively 
        /// and assigns them to it. Analog <see cref="ToDictionary(TreeNode)"/>.
        /// </summary>
        /// <param name="node">node for which dictionaries are to be created</param>
        public static void CreateNodeDictionaries(TreeNode node)
        {
            if (node == null)
                return;

            node.Tag = node.ToDictionary();
            foreach (TreeNode n in node.Nodes)
                CreateNodeDictionaries(n);
        }

        /// <summary>
        /// Creates new node based on given parameters.
        /// </summary>
        /// <param name="name">new node's ToolTipText</param>
        /// <param name="dic">dictionary with new values</param>
        /// <returns>created new node</returns>
        public static TreeNode CreateTreeNode(String name, Dictionary<String, String> dic)
        {
            TreeNode tn = new TreeNode();
            tn.ToolTipText = name;
            // Name is always ToolTipText plus a GUID. UpdateByName, Update, UpdateByNode and the
            // prefix match in SortNodeByList rely on this prefix.
            tn.Name = name + Guid.NewGuid().ToString();
            tn.Text = XmlIO.CreateNodeText(name, dic);
            // Tag is parsed back from the generated Text instead of taken from dic, so it shows
            // exactly what CreateNodeText wrote.
            tn.Tag = tn.ToDictionary();

            return tn;
        }

        /// <summary>
        /// Changes a node's Checked attribute and all its child nodes recursively.
        /// </summary>
        /// <param name="node">node to change</param>
        /// <param name="checkedState">new Checked state</param>
        public static void CheckNode(this TreeNode node, Boolean checkedState)
        {
            if (node == null)
                return;

            // Each assignment can raise the tree view's check events.
            node.Checked = checkedState;
            foreach (TreeNode n in node.Nodes)
                CheckNode(n, checkedState);
        }

        /// <summary>
        /// Gathers the attributes of node's text until '>' is reached.
        /// </summary>
        /// <param name="node">node to receive</param>
        /// <returns>dictionary with found attribute keys and values</returns>
        public static Dictionary<String, String> GetNodeAttributes(this TreeNode node)
        {
            Dictionary<String, String> dic = new Dictionary<String, String>();
            if (node == null)
                return dic;

            // Only the first '>' ends the start tag, so a '>' inside an attribute value cuts the
            // attribute list off there. Text is expected to begin with '<'.
            int index = node.Text.IndexOf('>');
            if (index > 0)
            {
                // Example: for "<abc a=\"1\" b=\"2\">v</abc>" this yields "abc a=\"1\" b=\"2\"".
                string text = node.Text.Substring(1, index - 1); // <abc test> -> abc test

                index = text.IndexOf(' ');
                if (index > 0)
                {
                    string attributes = text.Substring(index);  // aus abc test
                                                                // muss test werden
                    attributes = attributes.Trim();

                    string key = "", value = "";
                    int startIndex = 0;
                    int equalIndex = 0;
                    int firstQuoteIndex = 0;
                    int lastQuoteIndex = 0;
                    // Each pass reads one key="value" pair. Only double quotes delimit values, so
                    // a value may contain spaces.
                    while (startIndex >= 0 && lastQuoteIndex >= 0)
                    {
                        // Zeichenketten erfassen:
                        //                           . . .   .
                        //                      hier zum Beispiel: a="b" b="c"
                        //                         Beginn: startIndex != -1;
                        //                         Equal-Zeichen:  equalIndex;
                        //                         erstes Anführungszeichen:  firstQuoteIndex;
                        //                         zweites Anführungszeichen: lastQuoteIndex

                        // A pass that reads no quoted value ends the loop, as the next start would
                        // be searched from the same quote again.
                        lastQuoteIndex = -1;

                        // Key ermitteln
                        equalIndex = attributes.IndexOf('=', startIndex);
                        // A key must be at least one character long. When no '=' is left, no key
                        // is read.
                        if (equalIndex >= 0 && startIndex < equalIndex)
                        {
                            key = attributes.Substring(startIndex, equalIndex - startIndex);

                            firstQuoteIndex = attributes.IndexOf('"', equalIndex);
                            if (firstQuoteIndex >= 0)
                            {
                                firstQuoteIndex++;
                                lastQuoteIndex = attributes.IndexOf('"', firstQuoteIndex);
                                // An attribute with an empty value such as a="" is skipped,
                                // because the quotes are adjacent and both indices are equal.
                                if (lastQuoteIndex >= 0 && firstQuoteIndex < lastQuoteIndex)
                                {
                                    // Value ermitteln
                                    value = attributes.Substring(firstQuoteIndex, lastQuoteIndex - firstQuoteIndex);
                                    // With duplicate keys, the first occurrence wins.
                                    if (!dic.Keys.Contains(key))
                                        dic.Add(key, value);
                                }
                            }
                        }
                        // The next pair starts after the first space that follows the closing
                        // quote of the current value.
                        if (lastQuoteIndex >= 0)
                            startIndex = attributes.IndexOf(' ', lastQuoteIndex);

                        if (startIndex >= 0)
                            startIndex++; // SP überspringen
                    }
                }
            }
            return dic;
        }

        /// <summary>
        /// Gets node's name included in text.
        /// </summary>
        /// <param name="node">node to be checked</param>
        /// <returns>name as string; empty if not found</returns>
        public static String GetNodeNameFromText(this TreeNode node)
        {
            String name = "";
            if (node == null)
                return name;

            int index = node.Text.IndexOf('>');
            if (index > 0)
                name = node.Text.Substring(1, index - 1);

            // Attributes follow the first space, so "<abc a=\"1\">" yields "abc". If there is no
            // '>', the name stays empty.
            index = name.IndexOf(' ');
            if (index > 0)
            {
                name = name.Substring(0, index);
            }

            return name;
        }

        /// <summary>
        /// Gets node content included within text.
        /// </summary>
        /// <param name="node">node to be checked</param>
        /// <returns>content as string</returns>
        public static String GetNodeValue(this TreeNode node)
        {
            String value = "";
            if (node == null)
                return value;

            int index = node.Text.IndexOf('>');
            // The increment turns "not found" (-1) into 0, so the following guard also covers a
            // Text without '>'.
            index++;
            if (index > 0)
            {
                // The value ends at the first "</". For "<a x=\"1\">v</a>" it is "v". If there is
                // no closing tag, the value is empty.
                int index2 = node.Text.IndexOf("</", index);
                if (index2 >= 0)
                    value = node.Text.Substring(index, index2 - index);
            }
            return value;
        }

        /// <summary>
        /// Normalizes a node's tag and maintains dictionary content sorted properly.
        /// </summary>
        /// <param name="node">node to be normalized</param>
        /// <param name="rekursiv">determines whether all child nodes should be normalized too</param>
        /// <returns>boolean value</returns>
        public static Boolean Normalize(this TreeNode node, Boolean rekursiv = true)
        {
            if (node == null)
                return false;

            // Tag must already hold a Dictionary<string, string>, otherwise the cast fails.
            Dictionary<String, String> nodeList = (Dictionary<String, String>)node.Tag;
            Dictionary<String, String> nodeListNew = new Dictionary<String, String>();

            String s;
            Boolean shouldBeNormalized = false;
            foreach (string k in nodeList.Keys)
            {
                s = nodeList[k];
                // A value counts as changed when RemoveCRLFTAB or Trim alters it.
                s = s.RemoveCRLFTAB();
                s = s.Trim();

                nodeListNew.Add(k, s);
                if (!nodeList[k].Equals(s))
                    shouldBeNormalized = true;
            }

            // A root node is never recreated, even when its values change. After recreation, node
            // refers to the new node, and the recursion walks its copied children. The children
            // are walked from a copy, as a recreated child moves to their end, and any change
            // counts for the result.
            if (shouldBeNormalized && node.Parent != null)
                node = node.RecreateNode(node.ToolTipText, nodeListNew);

            if (rekursiv)
            {
                foreach (TreeNode n in node.Nodes.Cast<TreeNode>().ToList())
                    shouldBeNormalized |= Normalize(n, rekursiv);
            }
            return shouldBeNormalized;
        }

        /// <summary>
        /// Normalizes a node's tag and maintains dictionary content sorted properly
        /// limited by given list of allowed attribute keys.
        /// </summary>
        /// <param name="node">node to be normalized</param>
        /// <param name="allowedAttributes">list with allowed keys</param>
        /// <returns>boolean value</returns>
        public static Boolean NormalizeAttributes(this TreeNode node, List<string> allowedAttributes)
        {
            if (node == null)
                return false;

            Dictionary<String, String> nodeList = (Dictionary<String, String>)node.Tag;
            Dictionary<String, String> nodeListNew = new Dictionary<String, String>();

            String s;
            Boolean shouldBeNormalized = false;
            foreach (string k in nodeList.Keys)
            {
                // Keys missing from allowedAttributes are dropped. This includes the ToolTipText
                // key that holds the element value, unless it is listed.
                if (allowedAttributes.Contains(k))
                {
                    s = nodeList[k];
                    s = s.RemoveCRLFTAB();
                    s = s.Trim();

                    nodeListNew.Add(k, s);
                    if (!nodeList[k].Equals(s))
                        shouldBeNormalized = true;
                }
            }

            // Dropping keys alone also triggers a rebuild, even without a whitespace change.
            if ((shouldBeNormalized && node.Parent != null) || nodeList.Count != nodeListNew.Count)
            {
                // The element value is read back from Text and added under ToolTipText, so
                // filtering does not lose it, unless the allowed list has already kept it.
                string value = node.GetNodeValue();
                if (!value.IsNullOrEmpty() && !nodeListNew.ContainsKey(node.ToolTipText))
                    nodeListNew.Add(node.ToolTipText, value);
                node = node.RecreateNode(node.ToolTipText, nodeListNew);
            }

            // The result only reports whitespace changes, not dropped keys.
            return shouldBeNormalized;
        }

        /// <summary>
        /// Removes unwanted space from node text.
        /// </summary>
        /// <param name="node">node to be processed</param>
        /// <param name="name">nodes ToolTipText containing the unwanted space character</param>
        /// <param name="rekursiv">determines whether all child nodes should be fixed too</param>
        public static void RemoveSpace(this TreeNode node, String name, Boolean rekursiv = true)
        {
            if (node == null)
                return;

            if (node.ToolTipText == name)
            {
                Dictionary<String, String> nodeList = (Dictionary<String, String>)node.Tag;
                Dictionary<String, String> nodeListNew = new Dictionary<String, String>();

                foreach (string k in nodeList.Keys)
                    nodeListNew.Add(k, nodeList[k].Replace(" ", ""));

                // Recreation moves the node to the end of its siblings. The recursion continues
                // into the recreated node's children; they are walked from a copy, since a
                // recreated child moves to their end.
                node = node.RecreateNode(name, nodeListNew);
            }
            if (rekursiv)
            {
                foreach (TreeNode n in node.Nodes.Cast<TreeNode>().ToList())
                    RemoveSpace(n, name);
            }
        }

        /// <summary>
        /// Resets node's ImageIndex value.
        /// </summary>
        /// <param name="node">node to have ImageIndex changed</param>
        public static void ResetImageIndex(this TreeNode node)
        {
            if (node == null)
                return;

            node.ImageIndex = 0;
            foreach (TreeNode n in node.Nodes)
                ResetImageIndex(n);
        }

        /// <summary>
        /// Creates a dictionary of a node's text and attributes for expanded tag property.
        /// </summary>
        /// <param name="node">node to be terated</param>
        /// <returns></returns>
        public static Dictionary<String, String> ToDictionary(this TreeNode node)
        {
            if (node == null)
                return null;

            Dictionary<String, String> dic = new Dictionary<String, String>();
            String value = node.GetNodeValue();
            // The element value is stored under the element's own name. An empty value adds no
            // entry.
            if (!value.IsNullOrEmpty())
                dic.Add(node.ToolTipText, value);

            Dictionary<String, String> dicAttr = node.GetNodeAttributes();
            foreach (string key in dicAttr.Keys)
            {
                // If an attribute has the same name as the element, the element value wins. For
                // ToolTipText "a", "<a a=\"x\">v</a>" gives {a: v}.
                if (!dic.Keys.Contains(key))
                    dic.Add(key, dicAttr[key]);
            }
            return dic;
        }

        /// <summary>
        /// Finds nodes containing given <paramref name="toolTipText"/> and sets their background
        /// and foreground colors accordingly.
        /// </summary>
        /// <param name="node">root node to search below</param>
        /// <param name="toolTipText">text to find as ToolTipText</param>
        /// <param name="back">background color</param>
        /// <param name="front">foreground color</param>
        public static void MarkNodes(this TreeNode node, String toolTipText, System.Drawing.Color back, System.Drawing.Color front)
        {
            List<TreeNode> propertyNodes = new List<TreeNode>();
            FindNodesByToolTipText(node, ref propertyNodes, toolTipText);
            foreach (TreeNode n in propertyNodes)
            {
                // The start node is included when its ToolTipText matches.
                n.BackColor = back;
                n.ForeColor = front;
            }
        }

        #region Suche
        // Benötigt: tb mit Tag Dictionary<int, TreeNode> mit Anzahl aller gefundenen Knoten

        /// <summary>
        /// Returns next <see cref="TreeNode"/> on control <paramref name="tb"/>'s tag property.
        /// </summary>
        /// <param name="tb">control with <see cref="TreeNode"/> on tag property</param>
        /// <returns>next <see cref="TreeNode"/> or null</returns>
        public static TreeNode NextTreeSearchNode(this Control tb)
        {
            if (tb == null)
                return null;

            var dic = tb.Tag as Dictionary<int, TreeNode>;
            if (!dic.IsNullOrEmpty())
            {
                TreeNode fNode = null;
                // TabIndex is the cursor into the 1-based hit dictionary. With 3 hits, successive
                // calls return 1, 2, 3 and then keep returning 3.
                if (tb.TabIndex < dic.Count)
                {
                    tb.TabIndex++;
                    dic.TryGetValue(tb.TabIndex, out fNode);
                }
                else dic.TryGetValue(dic.Count, out fNode);
                return fNode;
            }
            else return null;
        }

        /// <summary>
        /// Returns previous <see cref="TreeNode"/> on control <paramref name="tb"/>'s tag property.
        /// </summary>
        /// <param name="tb">control with <see cref="TreeNode"/> on tag property</param>
        /// <returns>previous <see cref="TreeNode"/> or null</returns>
        public static TreeNode PrevTreeSearchNode(this Control tb)
        {
            if (tb == null)
                return null;

            var dic = tb.Tag as Dictionary<int, TreeNode>;
            if (!dic.IsNullOrEmpty())
            {
                TreeNode fNode = null;
                // The cursor never goes below 1. Right after a search (cursor 0), or at hit 1,
                // this returns hit 1.
                if (tb.TabIndex - 1 > 0)
                {
                    tb.TabIndex--;
                    dic.TryGetValue(tb.TabIndex, out fNode);
                }
                else dic.TryGetValue(1, out fNode);
                return fNode;
            }
            else return null;
        }

        /// <summary>
        /// Starts searching below and including given <paramref name="node"/> for nodes
        /// whose Text contains the text box's text.
        /// </summary>
        /// <param name="tb"><see cref="TextBox"/> containing search text</param>
        /// <param name="node">root node for search algorithm</param>
        public static void StartTreeSearch(this TextBox tb, TreeNode node)
        {
            if (node == null || tb == null)
                return;

            // Keys start at 1, so the first hit is stored under 1. TabIndex serves as the running
            // key while the search is filled.
            tb.TabIndex = 1;
            tb.Tag = new Dictionary<int, TreeNode>();
            TreeSearch(tb, node);
            // The cursor is set to 0 so that the first NextTreeSearchNode returns hit 1. Changing
            // TabIndex also changes the control's place in the form's tab order.
            tb.TabIndex = 0;
        }

        /// <summary>
        /// Searches below and including given <paramref name="node"/> for nodes
        /// whose Text contains the text box's text.
        /// </summary>
        /// <param name="tb"><see cref="TextBox"/> containing search text</param>
        /// <param name="node">root node for search algorithm</param>
        private static void TreeSearch(this TextBox tb, TreeNode node)
        {
            // An empty search text matches nothing, so every node in the subtree is painted black.
            // Contains compares ordinally and is case-sensitive.
            if (!String.IsNullOrEmpty(tb.Text) && node.Text.Contains(tb.Text))
            {
                node.ForeColor = colorSelect;
                ((Dictionary<int, TreeNode>)tb.Tag).Add(tb.TabIndex++, node);
            }
            else
            {
                // Non-hits are reset to black, so highlights from an earlier search in this
                // subtree are cleared.
                node.ForeColor = System.Drawing.Color.Black;
            }

            foreach (TreeNode n in node.Nodes)
                TreeSearch(tb, n);
        }
        #endregion

        #region TreeView
        /// <summary>
        /// Finds node in tree view <paramref name="tv"/> and returns it.
        /// </summary>
        /// <param name="tv">tree view inq</param>
        /// <param name="node">node name to be searched for the node's name property</param>
        /// <param name="index">index to be targeted on multiple results</param>
        /// <returns>desired node</returns>
        public static TreeNode FindNode(this TreeView tv, TreeNode node, int index = 0)
        {
            if (node == null)
                return null;

            // The lookup covers the whole tree view, root nodes included, by Name.
            TreeNode[] tn = tv?.Nodes?.Find(node.Name, true);
            return (tn != null && tn.Length > index) ? tn[index] : null;
        }

        /// <summary>
        /// Returns first node in given tree view <paramref name="tv"/>.
        /// </summary>
        /// <param name="tv">tree view</param>
        /// <returns>start node, null if none</returns>
        public static TreeNode GetStartnode(this TreeView tv)
        {
            // A tree view with no nodes, or none, gives null.
            return tv?.Nodes.Count > 0 ? tv.Nodes[0] : null;
        }

        /// <summary>
        /// Gets root node for given <paramref name="node"/>.
        /// </summary>
        /// <param name="node">node below root, return itself if no parent</param>
        /// <returns>root node</returns>
        public static TreeNode GetRootnode(this TreeNode node)
        {
            // node must not be null.
            if (node.Parent != null)
                return GetRootnode(node.Parent);
            else
                return node;
        }

        /// <summary>
        /// Determines whether the tree view contains nodes.
        /// </summary>
        /// <param name="tv">tree view</param>
        /// <returns>boolean value</returns>
        public static Boolean IsValid(this TreeView tv)
        {
            return tv != null && tv.Nodes.IsNullOrEmpty() == false;
        }

        /// <summary>
        /// Collapses tree view <paramref name="tv"/>'s SelectedNode.
        /// </summary>
        /// <param name="tv">tree view to manipulate on</param>
        public static void PerformCollapseSelectedNode(this TreeView tv)
        {
            if (tv == null || tv.SelectedNode == null)
                return;

            tv.Visible = false;
            tv.SelectedNode.Collapse();
            // Scrolls so the collapsed node stays in view.
            tv.SelectedNode.EnsureVisible();
            tv.Visible = true;
        }

        /// <summary>
        /// Clones currently selected <paramref name="tv"/>.
        /// </summary>
        /// <param name="tv">tree view with selected node to be retrieved</param>
        /// <returns>cloned node</returns>
        public static TreeNode PerformCopySelectedNode(this TreeView tv)
        {
            if (tv == null)
                return null;

            return tv.SelectedNode.PerformCopySelectedNode();
        }

        /// <summary>
        /// Copies node <paramref name="node"/>.
        /// </summary>
        /// <param name="node">node to be copied</param>
        /// <returns>copied node</returns>
        public static TreeNode PerformCopySelectedNode(this TreeNode node)
        {
            if(node == null) return null;
            
            // The clone is renamed before it goes to the clipboard, so pasting it does not
            // duplicate the source's Names.
            TreeNode tn = (TreeNode)node.Clone();
            tn.ChangeNodeNameRekursiv();
            // copy = true keeps the data on the clipboard after the application exits. Clipboard
            // access requires an STA thread.
            Clipboard.SetDataObject(tn, true);

            return tn;
        }

        /// <summary>
        /// Appends parent node <paramref name="parentNode"/>'s child nodes.
        /// </summary>
        /// <param name="parentNode">node to paste in node from clipboard</param>
        public static void PerformPasteSelectedNode(this TreeNode parentNode)
        {
            if (parentNode == null)
                return;

            IDataObject da = Clipboard.GetDataObject();
            if (da != null)
            {
                TreeNode tn = (TreeNode)
                    da.GetData(typeof(TreeNode));
                // When the clipboard holds no TreeNode, GetData returns null and nothing is added.
                if (tn != null)
                    parentNode.Nodes.Add(tn);
            }
        }
        /// <summary>
        /// Appends parent node <paramref name="parentNode"/>'s child nodes at an
        /// index after <paramref name="currentIndex"/>.
        /// </summary>
        /// <param name="parentNode">node to paste in node from clipboard</param>
        /// <param name="currentIndex">index to insert after</param>
        public static void PerformPasteIndexed(this TreeNode parentNode, int currentIndex)
        {
            if (parentNode == null)
                return;

            IDataObject da = Clipboard.GetDataObject();
            if (da != null)
            {
                TreeNode tn = (TreeNode)
                    da.GetData(typeof(TreeNode));
                // The node is inserted at currentIndex, in front of the node that held that index.
                // currentIndex must be in 0..Count.
                if (tn != null)
                    parentNode.Nodes.Insert(currentIndex, tn);
            }
        }

        /// <summary>
        /// Moves given <paramref name="node"/> up or down based on boolean 
        /// <paramref name="up"/>.
        /// </summary>
        /// <param name="node">node to be moved up or down</param>
        /// <param name="up">boolean value indicating node movement direction</param>
        /// <returns>new node</returns>
        public static TreeNode MoveNode(this TreeNode node, Boolean up)
        {
            if (node == null || node.Parent == null)
                return null;

            // The index and the parent are read before Remove, because Remove detaches the node
            // from its parent.
            int currentIndex = node.GetNodeIndex();
            currentIndex = up ? currentIndex - 1 : currentIndex + 1;

            // The moved node is a renamed clone and is also put on the clipboard, replacing what
            // was there.
            TreeNode tn = node.PerformCopySelectedNode();
            TreeNode parentNode = node.Parent;
            node.Remove();
            // The insert happens after removal. With siblings A,B,C, moving B up inserts at 0
            // (B,A,C) and moving B down inserts at 2 (A,C,B). Moving the first node up or the last
            // node down gives an index outside 0..Count.
            parentNode.Nodes.Insert(currentIndex, tn);
            return tn;
        }

        /// <summary>
        /// Gets node's position within its siblings.
        /// </summary>
        /// <param name="node">node to be "indexed"</param>
        /// <returns></returns>
        public static int GetNodeIndex(this TreeNode node)
        {
            TreeNode parentNode = node.Parent;
            int nodeIndex = 0;

            if (parentNode == null)
                return nodeIndex;

            foreach (TreeNode tn in parentNode.Nodes)
            {
                // Siblings are matched by Name. If no sibling matches, the result equals the
                // number of siblings, and for a root it is 0.
                if (tn.Name == node.Name)
                    break;
                nodeIndex++;
            }

            return nodeIndex;
        }

        /// <summary>
        /// Deletes currently selected node in given tree view <paramref name="tv"/>.
        /// </summary>
        /// <param name="tv">tree view with selected node to be removed</param>
        public static void PerformDeleteSelectedNode(this TreeView tv)
        {
            if (tv == null || tv.SelectedNode == null)
                return;

            tv.SelectedNode.Remove();
        }

        /// <summary>
        /// Expands all child nodes of <paramref name="tv"/>.
        /// </summary>
        /// <param name="tv">tree view to manipulate on</param>
        public static void PerformExpandSelectedNode(this TreeView tv)
        {
            if (tv == null || tv.SelectedNode == null)
                return;

            tv.Visible = false;
            // Expands the entire subtree below the selection, not only one level.
            tv.SelectedNode.ExpandAll();
            tv.SelectedNode.EnsureVisible();
            tv.Visible = true;
        }

        /// <summary>
        /// Gives next node in the tree view, which ToolTipText is not the same as 
        /// PrevVisibleNode's.
        /// </summary>
        /// <param name="tv">tree view to select next node on</param>
        /// <param name="actualNode">current/actual node</param>
        /// <param name="name">node name to search for</param>
        public static void SeekAndSelectNext(this TreeView tv, TreeNode actualNode, String name)
        {
            if (tv == null || actualNode == null || actualNode.NextVisibleNode == null)
                return;

            if (actualNode.NextVisibleNode.ToolTipText == name)
            {
                tv.SelectedNode = actualNode.NextVisibleNode;
            }
            else
            {
                // Expanding a non-matching node makes its children visible, so the walk also
                // visits them. If nothing matches, the selection stays and the passed nodes remain
                // expanded. The recursion depth grows with each node passed.
                actualNode.NextVisibleNode.Expand();
                tv.SeekAndSelectNext(actualNode.NextVisibleNode, name);
            }
        }

        /// <summary>
        /// Gives previous node in the tree view, which ToolTipText is not the same as 
        /// NextVisibleNode's.
        /// </summary>
        /// <param name="tv">tree view to select next node on</param>
        /// <param name="actualNode">current/actual node</param>
        /// <param name="name">node name to search for</param>
        public static void SeekAndSelectPrev(this TreeView tv, TreeNode actualNode, String name)
        {
            if (tv == null || actualNode == null || actualNode.PrevVisibleNode == null)
                return;

            if (actualNode.PrevVisibleNode.ToolTipText == name)
            {
                tv.SelectedNode = actualNode.PrevVisibleNode;
            }
            else
            {
                actualNode.PrevVisibleNode.Expand();
                tv.SeekAndSelectPrev(actualNode.PrevVisibleNode, name);
            }
        }

        /// <summary>
        /// Selects given <paramref name="node"/> below <paramref name="tv"/> if tree view
        /// is not empty.
        /// </summary>
        /// <param name="tv">tree view to select node on</param>
        /// <param name="node"></param>
        public static void SelectNode(this TreeView tv, TreeNode node)
        {
            // The node is looked up by Name, so a copy from another tree selects this tree's node
            // with that Name. If none is found, the selection is cleared.
            if (tv != null)
                tv.SelectedNode = tv.FindNode(node);
        }
        #endregion
    }
}
