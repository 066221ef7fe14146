/*
 * Builds a tree of band nodes. Each node either wraps a real Band or stands in as a placeholder
 * for a group header or footer at a given level that has no band. A node is itself a collection of
 * its child nodes, and inserting a child records this node as the child's parent. A node's weight
 * comes from the band's weighting factor or, for a placeholder, from the group band type's factor
 * for its level, and CompareTo orders nodes by that weight.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner.Native;
namespace DevExpress.XtraReports.Design {
    [DebuggerDisplay("Text={Text}, ID={ID}, ParentID={ParentID}, Count={Count}")]
    class WeightedNode : Collection<WeightedNode>, IComparable<WeightedNode> {
        /// <summary>
        /// These three fields are read only when Band is null; the placeholder constructor
        /// overwrites their defaults.
        /// </summary>
        int placeholderWeight = -1;
        BandKind placeholderKind;
        int placeholderLevel = -1;
        public int ID { get; private set; }
        public int ParentID { get; private set; }
        public int ImageIndex { get; private set; }
        public string Text { get; private set; }
        public Band Band { get; private set; }
        public WeightedNode ParentNode { get; private set; }
        public bool IsPlaceHolder { get { return Band == null; } }
        public int Weight { get { return IsPlaceHolder ? placeholderWeight : Band.GetWeightingFactor(); } }
        public BandKind BandKind { get { return IsPlaceHolder ? placeholderKind : Band.BandKind; } }
        /// <summary>
        /// Returns -1 for a real band that is not a GroupBand; otherwise it returns the group
        /// band's Level, or the stored level for a placeholder.
        /// </summary>
        public int GroupBandLevel { get { return IsPlaceHolder ? placeholderLevel : (Band as GroupBand)== null ? -1 : ((GroupBand)Band).Level; } }
        public WeightedNode(Band band, int id) : this(id) {
            Guard.ArgumentNotNull(band, "band");
            Band = band;
            ImageIndex = ReportObjectImageStorage.GetImageIndex(band, false);
            Text = BandDesigner.GetBandDescription(Band, false);
        }
        /// <summary>
        /// Accepts only GroupHeader or GroupFooter; any other kind fails the argument check. The
        /// image index defaults to -1.
        /// </summary>
        public WeightedNode(BandKind groupBandKind, int level, int id, int imageIndex = -1) : this(id) {
            Guard.ArgumentMatch(groupBandKind, "groupBandKind", x => x == BandKind.GroupHeader || x == BandKind.GroupFooter);
            ImageIndex = imageIndex;
            placeholderWeight = GetWeightingFactor(groupBandKind, level);
            placeholderKind = groupBandKind;
            placeholderLevel = level;
            Text = BandDesigner.GetGroupBandHolderDescription(groupBandKind, level);
        }
        WeightedNode(int id) {
            ID = id;
            // A node has ParentID -1 until it is inserted into a parent.
            ParentID = -1;
        }
        static int GetWeightingFactor(BandKind bandKind, int level) {
            return bandKind == BandKind.GroupHeader ? GroupHeaderBand.GetWeightingFactor(level) : GroupFooterBand.GetWeightingFactor(level);
        }
        /// <summary>
        /// Placeholders keep the text they were given at construction.
        /// </summary>
        public void UpdateText() {
            if(Band != null)
                Text = BandDesigner.GetBandDescription(Band, false);
        }
        /// <summary>
        /// Collection&lt;T&gt;.Add and Insert both go through InsertItem, so each child added
        /// either way gets its parent ID and parent node set.
        /// </summary>
        protected override void InsertItem(int index, WeightedNode item) {
            item.ParentID = ID;
            item.ParentNode = this;
            base.InsertItem(index, item);
        }
        /// <summary>
        /// Returns the difference of the weights. For example, weights 10 and 30 give -20, so the
        /// node with the lower weight sorts first.
        /// </summary>
        public int CompareTo(WeightedNode node) {
            return Weight - node.Weight;
        }
    }
}
