/*
 * Draws a control showing a bar filled in proportion to a decimal value between a minimum and a
 * maximum, with the value optionally printed as text beside, above, below or over the bar. Each
 * appearance setter marks the cached image dirty and invalidates the control. OnPaint keeps an
 * off-screen bitmap the size of the client area and rebuilds it through ReCreateImage only when it
 * is dirty or the size changed, then copies it to the screen. ReCreateImage measures the value and
 * maximum texts, divides the client rectangle into text and bar areas by ValuePlacement and
 * Orientation, and sizes the filled part with ScaleToRange. The class's own properties raise
 * PropertyChanged with the property name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using System.Resources;
using Label = System.Windows.Forms.Label;



namespace DRAVEVIO.Robotics.Tps.Windows.Forms {
    public class BarGraph : TpsControl, INotifyPropertyChanged {
        private decimal m_minValue = 0m;
        private decimal m_maxValue = 100m;
        private decimal m_value = 50m;
        private Orientation m_orientation = Orientation.Vertical;
        private Color m_barColor;
        private Size m_barBorderMargin;
        /// <summary>
        /// Combined with the extra pixel added in ReCreateImage, this default insets the filled
        /// part by 2 pixels from each bar edge.
        /// </summary>
        private readonly Size defaultBorderMargin = new Size(1, 1);
        private int m_valuePrecision = 0;
        private BarValuePlacement m_valuePlacement = BarValuePlacement.Top;

        /// <summary>
        /// Starts true so the first paint renders the image instead of showing an empty buffer.
        /// </summary>
        private bool m_dirty = true;
        /// <summary>
        /// Cached rendering of the whole control, owned here; it is disposed on resize in OnPaint
        /// and in Dispose.
        /// </summary>
        Bitmap m_bitmapDlbBuf;
        /// <summary>
        /// The brush and pen are reused for every draw, with their colors reassigned before each
        /// fill or outline.
        /// </summary>
        SolidBrush m_brush;
        Pen m_pen;

        public BarGraph() {
            m_barBorderMargin = defaultBorderMargin;
            m_brush = new SolidBrush(BackColor);
            m_pen = new Pen(Color.Black);
            // The default size is tall and narrow, matching the default vertical orientation.
            this.Size = new Size(20, 150);
            m_barColor = Color.DarkBlue;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e){
            if(PropertyChanged != null) {
                PropertyChanged(this, e);
            }
        }

        public decimal Minimum {
            get { return m_minValue; }
            set {
                if (m_minValue != value) {
                    m_minValue = value;
                    bool bResetMax = false;
                    // A minimum above the maximum drags the maximum up with it, keeping Minimum <=
                    // Maximum; e.g. Maximum 100, set Minimum 150, then both are 150 and
                    // ScaleToRange draws an empty bar.
                    if (m_minValue > m_maxValue) {
                        m_maxValue = value;
                        bResetMax = true;
                    }
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("Minimum"));
                    // The Maximum notification follows the Minimum one so listeners see both
                    // values already updated.
                    if(bResetMax) {
                        OnPropertyChanged(new PropertyChangedEventArgs("Maximum"));
                    }
                }
            }
        }

        public decimal Maximum {
            get { return m_maxValue; }
            set {
                 if (m_maxValue != value) {
                    m_maxValue = value;
                    bool bResetMin= false;
                    // Mirror of Minimum: lowering the maximum below the minimum pulls the minimum
                    // down to the same value.
                    if (m_minValue > m_maxValue) {
                        m_minValue = value;
                        bResetMin = true;
                    }
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("Maximum"));
                    if(bResetMin){
                    OnPropertyChanged(new PropertyChangedEventArgs("Minimum"));
                }
                }
            }
        }

        public decimal Value {
            get { return m_value; }
            set {
                if (m_value != value) {
                    // The value is not clamped here; a value outside Minimum..Maximum is accepted
                    // and only clamped when ScaleToRange sizes the fill.
                    m_value = value;
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("Value"));
                }
            }
        }

        internal Size BorderMargin { // Hidden property
            get { return m_barBorderMargin; }
            set {
                // A new margin is silently ignored unless its Height is below half the control's
                // width and half its height, using integer division; e.g. Width 20 needs Height
                // below 10.
                if (m_barBorderMargin != value &&
                    value.Height < Width / 2 &&
                    value.Height < Height / 2) {
                    m_barBorderMargin = value;
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("BorderMargin"));
                }
            }
        }

        public Orientation Orientation {
            get { return m_orientation; }
            set {
                if (m_orientation != value) {
                    m_orientation = value;
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("Orientation"));
                }
            }
        }

        public Color BarColor {
            get { return m_barColor; }
            set {
                if (m_barColor != value) {
                    m_barColor = value;
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("BarColor"));
                }
            }
        }

        public int Precision {
            get { return m_valuePrecision; }
            set {
                // Values above 5 are stored as 5, so setting 8 while Precision is already 5
                // changes nothing and raises no event.
                int v = Math.Min(value, 5);
                if (m_valuePrecision != v) {
                    m_valuePrecision = v;
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("Precision"));
                }
            }
        }

         public BarValuePlacement ValuePlacement {
            get { return m_valuePlacement; }
            set {
                if (m_valuePlacement != value) {
                    m_valuePlacement = value;
                    m_dirty = true;
                    Invalidate();
                    OnPropertyChanged(new PropertyChangedEventArgs("ValuePlacement"));
                }
            }
        }

        public override Font Font {
            get { return base.Font; }
            set {
                // The inherited color and font overrides only mark the cache dirty and repaint so
                // the bitmap picks up the change; they raise no PropertyChanged of their own.
                base.Font = value;
                m_dirty = true;
                Invalidate();
            }
        }

        public override Color ForeColor {
            get { return base.ForeColor; }
            set {
                base.ForeColor = value;
                m_dirty = true;
                Invalidate();
            }
        }

        public override Color BackColor {
            get { return base.BackColor; }
            set {
                base.BackColor = value;
                m_dirty = true;
                Invalidate();
            }
        }

        protected override void Dispose(bool disposing) {
            // The IsDisposed check makes a second Dispose call do nothing; fields are set to null
            // after disposal.
            if (!IsDisposed){
               if (disposing) {
                  if (m_bitmapDlbBuf != null) {
                      m_bitmapDlbBuf.Dispose();
                  }
                  m_bitmapDlbBuf = null;
                  if (m_brush != null) {
                      m_brush.Dispose();
                  }
                  m_brush = null;
                  if (m_pen != null) {
                      m_pen.Dispose();
                  }
                  m_pen = null;
               }
               base.Dispose(disposing);
           }
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
            //check if double buffer image is valid, if not create one and mark dirty
            if (m_bitmapDlbBuf == null ||
                m_bitmapDlbBuf.Size != ClientSize) {
                if (m_bitmapDlbBuf != null) {
                    m_bitmapDlbBuf.Dispose();
                }
                // A buffer of the wrong size is replaced, and the new, blank bitmap forces a full
                // redraw even if no property changed.
                m_bitmapDlbBuf = new Bitmap(ClientSize.Width, ClientSize.Height);
                m_dirty = true;
            }

            // if dirty, redraw everything
            if (m_dirty) {
                using (Graphics g = Graphics.FromImage(m_bitmapDlbBuf)) {
                    // The flag is cleared before drawing, so the next paint reuses this image
                    // unless a setter marks it dirty again.
                    m_dirty = false;
                    ReCreateImage(g, ClientRectangle);
                }
            }

            // When nothing changed, painting is only this copy, with no layout or text
            // measurement.
            e.Graphics.DrawImage(m_bitmapDlbBuf, 0, 0);
            base.OnPaint(e);
        }

        private void ReCreateImage(Graphics g, Rectangle rc) {
            // Filling the whole area with the background first erases the previous bar and text
            // from the reused bitmap.
            m_brush.Color = BackColor;
            g.FillRectangle(m_brush, rc);

            // calculate text rectangle the right representive space
            int cxMarginValue = 0;
            int cyMarginValue = 0;
            int cxMarginText = 0;
            int cyMarginText = 0;
            int cxMarginMax = 0;
            int cyMarginMax = 0;

            string valueText = GetValueDisplayText(m_value);
            // The maximum's text is measured as well, so BarEnd reserves enough room for the
            // widest label the bar can show.
            string maxValueText = GetValueDisplayText(m_maxValue);

            if (valueText != String.Empty) {
                // The width and height of one digit serve as the spacing unit: the label's inner
                // margin is a quarter digit and its box is the text plus half a digit. E.g. if "9"
                // measures 8x16 and the value text 20x16, then cxMarginValue is 2, cyMarginValue
                // 4, cxMarginText 24 and cyMarginText 24.
                SizeF sz = g.MeasureString("9", Font); // for Margin calculation

                SizeF szValueText = g.MeasureString(valueText, Font);
                SizeF szMaxValueText = g.MeasureString(maxValueText, Font);

                cxMarginValue = (int)(sz.Width / 4f);
                cyMarginValue = (int)(sz.Height / 4f);

                cxMarginText = (int)(szValueText.Width + sz.Width / 2);
                cyMarginText = (int)(szValueText.Height + sz.Height / 2);

                cxMarginMax = (int)(szMaxValueText.Width + sz.Width / 2);
                cyMarginMax = (int)(szMaxValueText.Height + sz.Height / 2);

            }
            Rectangle rcText = new Rectangle();
            // calculate bar rectangle, trim from text rect
            Rectangle rcBar = new Rectangle();
            Rectangle rcValue = new Rectangle();

            Size szBarBorder = m_barBorderMargin;
            // One extra pixel on each side keeps the fill clear of the 1-pixel border drawn around
            // rcBar later.
            szBarBorder.Height = szBarBorder.Height + 1;
            szBarBorder.Width = szBarBorder.Width + 1;


            // determine text area
            if (m_valuePlacement == BarValuePlacement.BarEnd) {
                // value + barEnd
                rcBar = rc;
                if (m_orientation == Orientation.Horizontal) {
                    // Bar + text placement
                    rcBar.Width = rc.Width - cxMarginMax;

                    // bar area
                    rcValue.X = rcBar.X + szBarBorder.Width;
                    rcValue.Y = rcBar.Y + szBarBorder.Height;
                    rcValue.Height = rcBar.Height - 2 * szBarBorder.Height;
                    rcValue.Width = ScaleToRange(rcBar.Width - 2 * szBarBorder.Width);

                    rcText.X = rcValue.Right;
                    rcText.Y = rcBar.Y + (rcBar.Height - cyMarginText) / 2;
                    rcText.Width = cxMarginText;
                    rcText.Height = cyMarginText;
                    // Once the fill reaches past the bar, the label is pinned to the bar's right
                    // edge so it stays in the reserved strip.
                    if (rcText.Right > rcBar.Right) {
                        rcText.X = rcBar.Right;
                    }

                } else {
                    // Vertical BarEnd reserves room above the bar for the maximum's label; the
                    // label sits just above the fill's top.
                    rcBar.Height = rc.Height - cyMarginMax;
                    rcBar.Y = cyMarginMax;
                    // bar area
                    rcValue.X = rcBar.X + szBarBorder.Width;
                    rcValue.Width = rcBar.Width - 2 * szBarBorder.Width;
                    rcValue.Height = ScaleToRange(rcBar.Height - 2 * szBarBorder.Height);
                    rcValue.Y = rcBar.Bottom - szBarBorder.Height - rcValue.Height;

                    rcText.X = rcBar.X + (rcBar.Width - cxMarginText) / 2;
                    rcText.Y = rcValue.Y - cyMarginText;
                    rcText.Width = cxMarginText;
                    rcText.Height = cyMarginText;
                    // If the label would start above the bar's top, it is moved to the top of the
                    // control.
                    if (rcText.Y < rcBar.Y) {
                        rcText.Y = rc.Y;
                    }
                }

            } else {
                // Apart from Center and None, each placement cuts a text strip off one side of the
                // whole area, whatever the orientation, and gives the rest to the bar. Center
                // overlays the text on the full bar.
                switch (m_valuePlacement) {
                    case BarValuePlacement.None:
                        rcBar = rc;
                        break;
                    case BarValuePlacement.Left:
                        rcText.X = rc.X;
                        rcText.Y = rc.Y + (rc.Height - cyMarginText) / 2;
                        rcText.Width = cxMarginText;
                        rcText.Height = cyMarginText;

                        rcBar.X = rcText.Right;
                        rcBar.Y = rc.Y;
                        rcBar.Width = rc.Width - cxMarginText;
                        rcBar.Height = rc.Height;
                        break;
                    case BarValuePlacement.Right:
                        rcText.X = rc.Right - cxMarginText;
                        rcText.Y = rc.Y + (rc.Height - cyMarginText) / 2;
                        rcText.Width = cxMarginText;
                        rcText.Height = cyMarginText;

                        rcBar.X = rc.X;
                        rcBar.Y = rc.Y;
                        rcBar.Width = rc.Width - cxMarginText;
                        rcBar.Height = rc.Height;
                        break;
                    case BarValuePlacement.Top:
                        rcText.X = rc.X + (rc.Width - cxMarginText) / 2;
                        rcText.Y = rc.Y;
                        rcText.Width = cxMarginText;
                        rcText.Height = cyMarginText;

                        rcBar.X = rc.X;
                        rcBar.Y = rcText.Bottom;
                        rcBar.Width = rc.Width;
                        rcBar.Height = rc.Height - cyMarginText;
                        break;
                    case BarValuePlacement.Bottom:
                        rcText.X = rc.X + (rc.Width - cxMarginText) / 2;
                        rcText.Y = rc.Bottom - cyMarginText;
                        rcText.Width = cxMarginText;
                        rcText.Height = cyMarginText;

                        rcBar.X = rc.X;
                        rcBar.Y = rc.Y;
                        rcBar.Width = rc.Width;
                        rcBar.Height = rc.Height - cyMarginText;
                        break;
                    case BarValuePlacement.Center:
                        rcText.X = rc.X + (rc.Width - cxMarginText) / 2;
                        rcText.Y = rc.Y + (rc.Height - cyMarginText) / 2;
                        rcText.Width = cxMarginText;
                        rcText.Height = cyMarginText;

                        rcBar = rc;
                        break;
                }
                // determine valued bar in bar area
                if (m_orientation == Orientation.Horizontal) {
                    rcValue.X = rcBar.X + szBarBorder.Width;
                    rcValue.Y = rcBar.Y + szBarBorder.Height;
                    rcValue.Height = rcBar.Height - 2 * szBarBorder.Height;
                    rcValue.Width = ScaleToRange(rcBar.Width - 2 * szBarBorder.Width);
                } else {
                    rcValue.X = rcBar.X + szBarBorder.Width;
                    rcValue.Width = rcBar.Width - 2 * szBarBorder.Width;
                    rcValue.Height = ScaleToRange(rcBar.Height - 2 * szBarBorder.Height);
                    // Vertical fills grow upward from the bottom. E.g. rcBar Y 24, Height 126,
                    // border 2: inner length 122, Value 50 of 0..100 gives Height 61 and Y = 150 -
                    // 2 - 61 = 87.
                    rcValue.Y = rcBar.Bottom - szBarBorder.Height - rcValue.Height;
                }
            }


            // draw bar value
            m_brush.Color = m_barColor;
            g.FillRectangle(m_brush, rcValue);

            //draw bar border
            if (Enabled) {
                m_pen.Color = Color.Black;
            } else {
                m_pen.Color = Color.Gray;
            }
            m_pen.Width = 1f;
            // DrawRectangle outlines one pixel beyond the given width and height, so shrinking by
            // one keeps the right and bottom edges inside the bitmap.
            rcBar.Width = rcBar.Width - 1;
            rcBar.Height = rcBar.Height - 1;
            g.DrawRectangle(m_pen, rcBar);

            // With None, the value text is measured for layout but not drawn.
            if (m_valuePlacement != BarValuePlacement.None) {
                // draw text value
                if (Enabled) {
                    m_brush.Color = ForeColor;
                } else {
                    m_brush.Color = Color.Gray;
                }
                // The text is offset by the quarter-digit margin plus one pixel inside its box.
                g.DrawString(valueText, Font, m_brush,
                                    rcText.X + cxMarginValue + 1, rcText.Y + cyMarginValue + 1);


            }
        }   

        /// <summary>
        /// Maps the current value onto a pixel length. With length 100, Minimum 0, Maximum 100 and
        /// Value 50 the result is 50. With Minimum 20, Maximum 40 and Value 30 it is also 50. A value
        /// outside the range fills the bar fully or not at all.
        /// </summary>
        private int ScaleToRange(int length) {
            decimal range = m_maxValue - m_minValue;
            // Equal Minimum and Maximum would divide by zero, so an empty bar is drawn instead.
            if (range == 0m) {
                return 0;
            }
            // The value is clamped into Minimum..Maximum before scaling, and the decimal result is
            // truncated; e.g. length 122 and Value 33.3 of 0..100 gives 40.626, drawn as 40.
            return (int)((length * (Math.Min(Math.Max(m_value, m_minValue), m_maxValue) - m_minValue)) / range);
        }
        
        private string GetValueDisplayText(decimal displayValue) {
            // Builds a composite format such as "{0:f2}" for Precision 2, so 50m becomes "50.00"
            // and with Precision 0 just "50".
            string format = "{" + String.Format("0:f{0}", m_valuePrecision) + "}";
            // The invariant culture always uses '.' as the decimal point, whatever the machine's
            // regional settings.
            return String.Format(CultureInfo.InvariantCulture, format, displayValue);
        }
    }
}
