/*
 * Holds one node of a Huffman tree: a value, an occurrence count, a depth, a reached flag, and
 * links to left, right and parent nodes, all freely settable.
 */
namespace LansaNo.Briterel.Common.Entity
{
    // ハフマン木のノード
    public class HuffmanNodeData
    {
        // 値（ハフマン木生成時は変更しない、木をたどって確定させる）
        private int value;
        public int Value
        {
            get { return value; }
            set { this.value = value; }
        }

        // 出現数（ハフマン木生成時に数え上げる）
        private uint count;
        public uint Count
        {
            get { return count; }
            set { count = value; }
        }
        // ノードに到達しているか（未到達ならtrue、到達済みならfalse）
        private bool ignore;
        public bool Ignore
        {
            get { return ignore; }
            set { ignore = value; }
        }
        // 深さ
        private int level;
        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        // 左（前方参照）
        private HuffmanNodeData left;
        public HuffmanNodeData Left
        {
            get { return left; }
            set { left = value; }
        }
        // 右（前方参照）
        private HuffmanNodeData right;
        public HuffmanNodeData Right
        {
            get { return right; }
            set { right = value; }
        }
        // 親（後方参照）
        private HuffmanNodeData parent;
        public HuffmanNodeData Parent
        {
            get { return parent; }
            set { parent = value; }
        }

        /// <summary>
        /// A new node starts unlinked, with a count of zero and Ignore set to true. Assigning Left
        /// or Right does not set the child's Parent, so callers must link both directions
        /// themselves.
        /// </summary>
        public HuffmanNodeData()
        {
            value = 0;
            count = 0;
            ignore = true;
            level = 0;
            left = null;
            right = null;
            parent = null;
        }
    }
}
