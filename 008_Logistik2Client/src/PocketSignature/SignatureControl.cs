/*
 * A drawing surface for strokes. Pressing starts a stroke, and moving draws segments onto an
 * in-memory bitmap while collecting points. Releasing stores the stroke as a Point array in Lines
 * and raises SignatureUpdate. Painting only copies that bitmap to the screen. The bitmap starts as
 * a loaded image and is reloaded when the control's size changes or Clear is called.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PocketSignature {
	public class SignatureControl : Control {

		private Pen pen = new Pen(Color.Black);
		/// <summary>
		/// Each entry is a Point[] holding one finished stroke.
		/// </summary>
		private ArrayList lines = new ArrayList();
		/// <summary>
		/// Points of the stroke in progress; emptied at the start and end of each stroke.
		/// </summary>
		private ArrayList localpoints = new ArrayList();

		private Point lastPoint = new Point(0, 0);
		private bool clearOnNextDraw;
		private bool modified;

		private Bitmap bmp;
		private Graphics graphics;

		private bool collectPoints;

		public SignatureControl() {
		}

		#region Event handling

		public event EventHandler SignatureUpdate;

		private void RaiseSignatureUpdateEvent () {
			if (SignatureUpdate != null) {
				SignatureUpdate(this, EventArgs.Empty);
			}
		}
		#endregion

		#region Properties
		public ArrayList Lines {
			get { return lines; }
		}

		public System.Drawing.Bitmap Signature {
			get { return bmp; }
		}
		#endregion

		/// <summary>
		/// Clear out all signatures and reset the data structures
		/// </summary>
		public void Clear () {
			lines.Clear();
			InitMemoryBitmap();
			this.Invalidate();
		}

		#region Control events

		/// <summary>
		/// For controls, most drawing should be done in OnPaint
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint (System.Windows.Forms.PaintEventArgs e) {
			CreateGdiObjects();

			// Make better use by storing it in memory, then only drawing that out
			if (modified && clearOnNextDraw) {
				// After a reset, the first paint following any press swaps the loaded image for a
				// blank white bitmap of the same size; clearing the flag makes this happen once
				// per reset.
				bmp = new Bitmap(bmp.Width, bmp.Height);
				graphics = Graphics.FromImage(bmp);
				graphics.Clear(Color.White);
				clearOnNextDraw = false;
			}

			e.Graphics.DrawImage(bmp, 0, 0);
		}

		protected override void OnPaintBackground (System.Windows.Forms.PaintEventArgs e) {
			// Nothing to paint
		}

		protected override void OnMouseDown (System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseDown(e);
			modified = true;

			// A second press while a stroke is still collecting is ignored, so the current stroke
			// carries on.
			if (!collectPoints) {
				collectPoints = true;
				lastPoint.X = e.X;
				lastPoint.Y = e.Y;
				localpoints.Clear();
				localpoints.Add(lastPoint);
			}
		}

		protected override void OnMouseUp (System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseUp(e);
			if (collectPoints) {
				collectPoints = false;
				// Store the line that we just added
				// Copy all the points to a new array
				Point[] t = new Point[localpoints.Count];
				// Copying into a new typed array lets localpoints be cleared right after without
				// touching the stored stroke.
				for (int i = 0; i < localpoints.Count; i++) {
					Point point = (Point)localpoints[i];
					t[i].X = point.X;
					t[i].Y = point.Y;
				}

				lines.Add(t);

				localpoints.Clear();

				RaiseSignatureUpdateEvent();
			}
		}

		protected override void OnMouseMove (System.Windows.Forms.MouseEventArgs e) {
			base.OnMouseMove(e);
			if (collectPoints) {
				localpoints.Add(new Point(e.X, e.Y));
				// Joins the previous point to the current one, so each stroke is drawn as a
				// polyline of these segments.
				graphics.DrawLine(pen, lastPoint.X, lastPoint.Y, e.X, e.Y);
				lastPoint.X = e.X;
				lastPoint.Y = e.Y;
				this.Invalidate();
			}

		}
		#endregion

		#region Drawing Methods
		private void CreateGdiObjects () {
			// A size change reloads the image and resets both flags, but Lines keeps its strokes.
			if (bmp == null || bmp.Width != this.Width || bmp.Height != this.Height) {
				InitMemoryBitmap();
			}
		}

		private void InitMemoryBitmap () {
			bmp = Global.LoadImage("sign here.png");
			graphics = Graphics.FromImage(bmp);
			clearOnNextDraw = true;
			modified = false;
		}

		#endregion
	} //class
} //namespace
