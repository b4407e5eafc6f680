/*
 * Hosts child controls over a tiled grid background and a border, and draws a line through the
 * centres of the controls in each GroupCollection group. A left press on empty space starts a
 * rubber-band rectangle that OnMouseMove resizes and OnPaint draws, until a mouse up or a loss of
 * focus ends it. The handlers hooked onto each child let it be dragged with the mouse, with
 * optional snapping to SnapToGridSpacing. OnHasChanged fires when a child is added or removed and
 * when a drag ends. controlPositionOffset is shared by the three child handlers, and
 * selectionStartPoint and selectionArea are shared by the container's own mouse handlers and
 * OnPaint.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

using ObveTec.Drawing.Generator;

namespace ObveTec.Windows.Forms
{
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class TControlContainer : UserControl
    {
        /// <summary>
        /// Corner where the rubber band was started; the opposite corner follows the mouse.
        /// </summary>
        private Point selectionStartPoint;
        private Rectangle selectionArea;

        protected Color borderColour = Color.FromKnownColor(KnownColor.ActiveBorder);
        protected int borderWidth = 1;
        /// <summary>
        /// Five-pixel black pen used for every group line.
        /// </summary>
        protected Pen normalLinePen = new(Color.Black, 5);
        protected Color selectionColour = Color.FromKnownColor(KnownColor.Highlight);
        /// <summary>
        /// Grab point inside the dragged child, in that child's coordinates; Point.Empty means no
        /// drag is under way.
        /// </summary>
        private Point controlPositionOffset = Point.Empty;

        [Category("Appearance")]
        public bool EnableMoveableControl { get; set; } = true;

        [Category("Appearance")]
        public int GridLineWidth { get; set; } = 1;

        [Category("Appearance")]
        public Color GridLineColour { get; set; } = Color.FromKnownColor(KnownColor.ActiveBorder);

        /// <summary>
        /// Read only by InvalidateGrid, so changing the grid settings after load needs another call
        /// to InvalidateGrid.
        /// </summary>
        [Category("Appearance")]
        public int GridSize { get; set; } = 20;

        public TControlContainer()
        {
            DoubleBuffered = true;
            BackgroundImageLayout = ImageLayout.Tile;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Builds the tiled background image once the control loads.
            InvalidateGrid();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // Each added child gets the drag handlers, which move it inside this container.
            e.Control.MouseDown += control_OnMouseDown;
            e.Control.MouseUp += control_OnMouseUp;
            e.Control.MouseMove += control_OnMouseMove;

            HasChanged();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);

            // A removed child can no longer be dragged inside the container.
            e.Control.MouseDown -= control_OnMouseDown;
            e.Control.MouseUp -= control_OnMouseUp;
            e.Control.MouseMove -= control_OnMouseMove;

            HasChanged();
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            using Pen borderPen = new(borderColour, borderWidth);
            // Drawn after the base background, so the border lies over the grid tiles.
            e.Graphics.DrawRectangle(borderPen, T1UserControl.CalcBorderRectangle(ClientRectangle, borderWidth));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            if (SelectionMode)
            {
                // Takes the smaller and larger coordinates of the two corners so the rectangle
                // never has a negative size; starting at (100, 50) with the mouse at (40, 80)
                // gives (40, 50) with size 60 x 30.
                Point direction = new(Math.Min(selectionStartPoint.X, e.X), Math.Min(selectionStartPoint.Y, e.Y));
                Point position = new(Math.Max(selectionStartPoint.X, e.X), Math.Max(selectionStartPoint.Y, e.Y));
                selectionArea = new(direction.X, direction.Y, position.X - direction.X, position.Y - direction.Y);
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Set to high-quality rendering.
            Graphics g = e.Graphics;
            g.PixelOffsetMode = PixelOffsetMode.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;

            // Paint all the connected controls all together.
            if (GroupCollection != null)
            {
                // Each group is joined by one line through the centres of its controls, in list
                // order; a group of fewer than two controls has no line.
                foreach (var group in GroupCollection)
                {
                    // Points follow the list order of the group, and a list with no controls
                    // yields an empty array.
                    var points = ConvertToLinePath(group);
                    if (points.Length < 2)
                        continue;

                    if (UseCurvedLine)
                        g.DrawCurve(normalLinePen, points);
                    else
                        g.DrawLines(normalLinePen, points);
                }
            }

            // Paint the selection mode.
            if (SelectionMode)
            {
                using Pen selectionPen = new(selectionColour);
                selectionPen.DashCap = DashCap.Round;
                selectionPen.Width = 0.8F;
                selectionPen.DashPattern = new float[] { 4.0F, 1.0F };
                g.DrawRectangle(selectionPen, selectionArea);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only a left press on the container itself starts a selection; presses on children go
            // to the child handlers.
            if (e.Button == MouseButtons.Left)
                if (!SelectionMode)
                {
                    SelectionMode = true;
                    selectionStartPoint = e.Location;
                    selectionArea = new(e.Location.X, e.Location.Y, 0, 0);
                }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right)
                CursorLocation = PointToClient(Cursor.Position);

            // A release of any button ends the selection and repaints to erase the rectangle.
            if (SelectionMode)
            {
                SelectionMode = false;
                Invalidate();
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (!AutoScroll)
                Controls.OfType<Control>().ToList().ForEach(x => x.Location = new Point(Math.Min(x.Left, Width - x.Width), Math.Min(x.Top, Height - x.Height)));
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);

            // Ends a rubber band whose mouse up may never reach this control once focus has moved
            // away.
            if (SelectionMode)
            {
                SelectionMode = false;
                Invalidate();
            }
        }

        #region Properties and Events

        /// <summary>
        /// A delegate property rather than an event, called with this container as sender and null
        /// arguments.
        /// </summary>
        public EventHandler OnHasChanged { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Point CursorLocation { get; protected set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Collection<List<Control>> GroupCollection { get; set; }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public bool SelectionMode { get; protected set; }

        /// <summary>
        /// A value of zero or less turns snapping off.
        /// </summary>
        [Category("Appearance")]
        public int SnapToGridSpacing { get; set; }

        [Category("Appearance")]
        public bool UseCurvedLine { get; set; }
        #endregion

        #region Event Handlers

        protected void control_OnMouseDown(object sender, MouseEventArgs e)
        {
            if (!EnableMoveableControl)
                return;
            if (!((Control)sender).Enabled)
                return;
            // The press point is relative to the child, so later moves can keep that point under
            // the cursor.
            controlPositionOffset = new(e.X, e.Y);
        }

        protected void control_OnMouseUp(object sender, MouseEventArgs e)
        {
            if (!EnableMoveableControl)
                return;
            if (!((Control)sender).Enabled)
                return;
            controlPositionOffset = Point.Empty;
            // Raised on every release while moving is allowed, even when the child did not move.
            HasChanged();
        }

        protected void control_OnMouseMove(object sender, MouseEventArgs e)
        {
            if (!EnableMoveableControl)
                return;
            Control control = (Control)sender;
            if (!control.Enabled)
                return;

            if (controlPositionOffset == Point.Empty)
                // Do nothing
                return;
            Point position = control.Location;
            // Adds the cursor's movement since the grab; grabbed at (10, 5) and now at (14, 5) in
            // the child's coordinates, the child moves 4 pixels right.
            position.X += e.X - controlPositionOffset.X;
            position.Y += e.Y - controlPositionOffset.Y;

            // Snap the control location to grid spacing if enabled
            if (SnapToGridSpacing > 0)
            {
                // Rounds to the nearest grid multiple; with spacing 20, X = 47 gives 2.35, which
                // rounds to 2, giving 40. Math.Round on decimal rounds halves to even, so X = 50
                // gives 2.5, then 2, then 40.
                position.X = (int)Math.Round(decimal.Divide(position.X, SnapToGridSpacing)) * SnapToGridSpacing;
                position.Y = (int)Math.Round(decimal.Divide(position.Y, SnapToGridSpacing)) * SnapToGridSpacing;
            }

            control.Location = position;
            // Repaints so the group lines follow the moved child.
            Invalidate();
        }
        #endregion

        #region Public Methods

        public void HasChanged()
        {
            OnHasChanged?.Invoke(this, null);
        }

        public void RemoveControl(Control sender)
        {
            // Removing the child runs OnControlRemoved, which unhooks the drag handlers and raises
            // OnHasChanged.
            Controls.Remove(sender);
        }
        #endregion

        #region Utilities

        public Point CalcCentrePoint(Control control)
        {
            // Integer division drops half pixels; Location (10, 20) with size 51 x 30 gives (35,
            // 35).
            return new(control.Location.X + (control.Width / 2), control.Location.Y + (control.Height / 2));
        }

        public void InvalidateGrid()
        {
            BackgroundImage = ShapeGenerator.GenerateGrid(GridSize, GridLineWidth, GridLineColour);
        }

        protected Point[] ConvertToLinePath(List<Control> controls)
        {
            Point[] points = new Point[0];
            foreach (Control control in controls)
            {
                // The array grows by one slot for each control, keeping the centres in list order.
                Array.Resize(ref points, points.Length + 1);
                points[points.Length - 1] = CalcCentrePoint(control);
            }
            return points;
        }

        #endregion
    }
}
