/*
 * Runs the standard layout commands on the selected report controls: aligning edges or centres to
 * the primary selection, sizing to its width or height, spacing the controls evenly, wider,
 * narrower or with no gaps, bringing them to the front or sending them to the back of their
 * parent, centring them in their parent, and snapping their location or size to the report's
 * grid. Commands relative to the primary selection act on the controls that share its parent;
 * centring moves the controls of each parent together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using DevExpress.XtraPrinting.Native;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.Design.Commands {
	/// <summary>
	/// Initialize computes every target rectangle into newBounds from the bounds as they stood
	/// before the command, and ModifyControl then only assigns them. Spacing and centring therefore
	/// read unmoved neighbours, and the order in which controls are modified does not matter.
	/// </summary>
	public class LayoutCommandExecutor : ControlCommandExecutor {
		/// <summary>
		/// These commands measure against the primary selection and need at least two layout
		/// controls that share its parent.
		/// </summary>
		public static readonly CommandID[] RelativeCommands = new CommandID[] {
			StandardCommands.AlignBottom, StandardCommands.AlignHorizontalCenters, StandardCommands.AlignLeft, StandardCommands.AlignRight,
			StandardCommands.AlignTop, StandardCommands.AlignVerticalCenters, StandardCommands.SizeToControl, StandardCommands.SizeToControlHeight,
			StandardCommands.SizeToControlWidth, StandardCommands.HorizSpaceConcatenate, StandardCommands.HorizSpaceDecrease,
			StandardCommands.HorizSpaceIncrease, StandardCommands.HorizSpaceMakeEqual, StandardCommands.VertSpaceConcatenate,
			StandardCommands.VertSpaceDecrease, StandardCommands.VertSpaceIncrease, StandardCommands.VertSpaceMakeEqual };
		/// <summary>
		/// These commands act on each control by itself, or per parent for centring, and need no
		/// primary reference.
		/// </summary>
		public static readonly CommandID[] SingleCommands = new CommandID[] {
			StandardCommands.AlignToGrid, StandardCommands.SizeToGrid, StandardCommands.BringToFront, StandardCommands.SendToBack,
			StandardCommands.CenterHorizontally, StandardCommands.CenterVertically };
		/// <summary>
		/// For bounds commands these four names are reported as modified, one for each edge or size
		/// part.
		/// </summary>
		static readonly string[] boundsPropertyNames = new string[] { "LeftF", "TopF", "WidthF", "HeightF" };
		/// <summary>
		/// This is cleared on every Initialize. A control missing from it is left alone by
		/// ModifyControl.
		/// </summary>
		readonly Dictionary<XRControl, RectangleF> newBounds = new Dictionary<XRControl, RectangleF>();

		public LayoutCommandExecutor(IDesignerHost designerHost) : base(designerHost) { }
		protected override string ModifiedPropertyName { get { return "BoundsF"; } }
		protected override string TransactionDescription { get { return IsOrderCommand ? "Reorder controls" : "Lay out controls"; } }
		protected override string[] ActualModifiedPropertyNames {
			// Reordering reports no bounds properties, because ModifyControl raises the change on
			// the parent's Controls itself.
			get { return IsOrderCommand ? new string[0] : boundsPropertyNames; }
		}
		bool IsOrderCommand { get { return cmdID == StandardCommands.BringToFront || cmdID == StandardCommands.SendToBack; } }
		float GridStep {
			// This is the report's snap grid size when it is positive, else 10. For example, a
			// SnapGridSize of 0 gives a step of 10.
			get { return RootReport != null && RootReport.SnapGridSize > 0 ? RootReport.SnapGridSize : 10f; }
		}
		public static bool IsLayoutControl(object component) {
			XRControl control = component as XRControl;
			// This excludes bands and any control without a parent.
			return control != null && control.Parent != null && !(control is Band);
		}
		protected override ArrayList GetComponentsForExecCommand() {
			XRControl primary = PrimaryControl;
			bool relative = RelativeCommands.Contains(cmdID);
			// A null or non-layout primary yields an empty list here, so primary.Parent below is
			// only read for a usable primary.
			if(relative && !IsLayoutControl(primary))
				return new ArrayList();
			ArrayList components = new ArrayList();
			foreach(XRControl control in base.GetComponentsForExecCommand())
				if(IsLayoutControl(control) && (!relative || control.Parent == primary.Parent))
					components.Add(control);
			// For example, a primary label plus one selected label in another band leaves a single
			// control, so a relative command gets an empty list and does nothing.
			return relative && components.Count < 2 ? new ArrayList() : components;
		}
		protected override void Initialize() {
			newBounds.Clear();
			// selComponents is expected to hold only XRControls, as filtered above.
			XRControl[] controls = selComponents.Cast<XRControl>().ToArray();
			if(cmdID == StandardCommands.HorizSpaceConcatenate || cmdID == StandardCommands.HorizSpaceDecrease || cmdID == StandardCommands.HorizSpaceIncrease || cmdID == StandardCommands.HorizSpaceMakeEqual)
				Space(controls, true);
			else if(cmdID == StandardCommands.VertSpaceConcatenate || cmdID == StandardCommands.VertSpaceDecrease || cmdID == StandardCommands.VertSpaceIncrease || cmdID == StandardCommands.VertSpaceMakeEqual)
				Space(controls, false);
			else if(cmdID == StandardCommands.CenterHorizontally || cmdID == StandardCommands.CenterVertically)
				Center(controls);
			else if(!IsOrderCommand)
				foreach(XRControl control in controls)
					newBounds[control] = GetBounds(control.BoundsF, PrimaryControl != null ? PrimaryControl.BoundsF : control.BoundsF);
		}
		RectangleF GetBounds(RectangleF bounds, RectangleF primary) {
			// For example, AlignRight with a primary at X=100 and width 50 (right edge 150) moves
			// a control of width 30 to X=120. AlignHorizontalCenters with the same primary gives X
			// = 100 + (50 - 30) / 2 = 110.
			if(cmdID == StandardCommands.AlignLeft)
				bounds.X = primary.Left;
			else if(cmdID == StandardCommands.AlignRight)
				bounds.X = primary.Right - bounds.Width;
			else if(cmdID == StandardCommands.AlignTop)
				bounds.Y = primary.Top;
			else if(cmdID == StandardCommands.AlignBottom)
				bounds.Y = primary.Bottom - bounds.Height;
			else if(cmdID == StandardCommands.AlignHorizontalCenters)
				bounds.X = primary.Left + (primary.Width - bounds.Width) / 2;
			else if(cmdID == StandardCommands.AlignVerticalCenters)
				bounds.Y = primary.Top + (primary.Height - bounds.Height) / 2;
			else if(cmdID == StandardCommands.SizeToControl)
				bounds.Size = primary.Size;
			else if(cmdID == StandardCommands.SizeToControlWidth)
				bounds.Width = primary.Width;
			else if(cmdID == StandardCommands.SizeToControlHeight)
				bounds.Height = primary.Height;
			else if(cmdID == StandardCommands.AlignToGrid)
				bounds.Location = new PointF(Divider.GetDivisibleValue(bounds.X, GridStep), Divider.GetDivisibleValue(bounds.Y, GridStep));
			else if(cmdID == StandardCommands.SizeToGrid)
				bounds.Size = new SizeF(Math.Max(GridStep, Divider.GetDivisibleValue(bounds.Width, GridStep)), Math.Max(GridStep, Divider.GetDivisibleValue(bounds.Height, GridStep)));
			// Commands not matched above return the bounds unchanged.
			return bounds;
		}
		/// <summary>
		/// This sorts by near edge and lays the controls out along one axis; the first control
		/// never moves. For example, Left 0, 30 and 70, each width 10, have gaps of 20 and 30.
		/// MakeEqual uses 25, giving X 0, 35, 70. Increase with a step of 10 gives 0, 40, 90.
		/// Concatenate gives 0, 10, 20.
		/// </summary>
		void Space(XRControl[] controls, bool horizontal) {
			Func<RectangleF, float> near = r => horizontal ? r.Left : r.Top;
			Func<RectangleF, float> far = r => horizontal ? r.Right : r.Bottom;
			XRControl[] sorted = controls.OrderBy(c => near(c.BoundsF)).ToArray();
			float equalGap = 0;
			for(int i = 1; i < sorted.Length; i++)
				equalGap += near(sorted[i].BoundsF) - far(sorted[i - 1].BoundsF);
			// Max(1, …) keeps a single control from dividing by zero; equalGap then stays 0.
			equalGap /= Math.Max(1, sorted.Length - 1);
			float position = sorted.Length > 0 ? near(sorted[0].BoundsF) : 0;
			for(int i = 0; i < sorted.Length; i++) {
				RectangleF bounds = sorted[i].BoundsF;
				if(i > 0) {
					// Each gap is measured between the original bounds, while position accumulates
					// the new layout.
					float gap = near(bounds) - far(sorted[i - 1].BoundsF);
					if(cmdID == StandardCommands.HorizSpaceConcatenate || cmdID == StandardCommands.VertSpaceConcatenate)
						gap = 0;
					else if(cmdID == StandardCommands.HorizSpaceIncrease || cmdID == StandardCommands.VertSpaceIncrease)
						gap += GridStep;
					else if(cmdID == StandardCommands.HorizSpaceDecrease || cmdID == StandardCommands.VertSpaceDecrease)
						gap = Math.Max(0, gap - GridStep);
					else
						gap = equalGap;
					position += gap;
				}
				if(horizontal)
					bounds.X = position;
				else
					bounds.Y = position;
				newBounds[sorted[i]] = bounds;
				// The next control starts from the far edge of this control's new bounds.
				position = far(bounds);
			}
		}
		/// <summary>
		/// Each parent's controls move as one block, so their positions relative to each other are
		/// kept. For a band, the page width minus the left and right margins serves as its width.
		/// For example, a width of 650 and a union at Left 20 with Width 100 give dx = 275 - 20 =
		/// 255.
		/// </summary>
		void Center(XRControl[] controls) {
			foreach(IGrouping<XRControl, XRControl> group in controls.GroupBy(c => c.Parent)) {
				XRControl parent = group.Key;
				RectangleF union = group.Select(c => c.BoundsF).Aggregate(RectangleF.Union);
				SizeF parentSize = parent is Band && RootReport != null
					? new SizeF(RootReport.PageWidth - RootReport.Margins.Left - RootReport.Margins.Right, parent.HeightF)
					: parent.SizeF;
				// Only the axis of the command moves; the other offset stays 0.
				float dx = cmdID == StandardCommands.CenterHorizontally ? (parentSize.Width - union.Width) / 2 - union.Left : 0;
				float dy = cmdID == StandardCommands.CenterVertically ? (parentSize.Height - union.Height) / 2 - union.Top : 0;
				foreach(XRControl control in group) {
					RectangleF bounds = control.BoundsF;
					bounds.Offset(dx, dy);
					newBounds[control] = bounds;
				}
			}
		}
		protected override void ModifyControl(XRControl xrControl) {
			// The control is removed from its parent's Controls and re-added at the end for
			// BringToFront or at index 0 for SendToBack, inside change notifications on the
			// parent's Controls.
			if(IsOrderCommand) {
				XRControl parent = xrControl.Parent;
				RaiseComponentChanging(parent, "Controls");
				parent.Controls.Remove(xrControl);
				if(cmdID == StandardCommands.BringToFront)
					parent.Controls.Add(xrControl);
				else
					parent.Controls.Insert(0, xrControl);
				RaiseComponentChanged(parent, "Controls");
				return;
			}
			RectangleF bounds;
			// Controls without a computed rectangle keep their bounds.
			if(newBounds.TryGetValue(xrControl, out bounds))
				xrControl.BoundsF = bounds;
		}
	}
}
