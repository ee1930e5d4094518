using System;
using System.ComponentModel;
using System.Drawing;

namespace DRAVEVIO.Robotics.Tps.Windows.Forms.GraphInternal
{
    /// <summary>
    /// This class is base class for any object that gets to be a part of the Vi Data Display.
    /// Holds the common property(ies) and functionality for any graph contained object.
    /// </summary>
    /// <remarks>
    /// This class is used internally inside the <see cref="Graph"/> class only.
    /// </remarks>
    public abstract class ViComponent : INotifyPropertyChanged
    {
        /// <summary>
        /// Setting this to null cuts the part off from chart updates and makes InternalPen and
        /// InternalBrush throw.
        /// </summary>
        internal Graph GraphControl
        {
            get { return m_controlRef; }
            set { m_controlRef = value; }
        }

        /// <summary>
        /// Gets the Pen that is used for drawing all the drawings.
        /// </summary>
        protected internal Pen InternalPen
        {
            get
            {
                // Drawing before the part is linked to a chart fails here rather than with a null
                // reference.
                if (m_controlRef == null)
                    throw new InvalidOperationException("Prooerty ControlRef must be set before accesing this property");
                // This returns the chart's own pen rather than a copy, so any change made to it is
                // kept in the chart.
                return m_controlRef._sharedPen;
            }
        }

        /// <summary>
        /// Gets the brush that can be used for filling the graphical objects in the Graph.
        /// </summary>
        protected internal SolidBrush InternalBrush
        {
            get
            {
                if (m_controlRef == null)
                    throw new InvalidOperationException("Prooerty ControlRef must be set before accesing this property");
                return m_controlRef._brush;
            }
        }

        private Graph m_controlRef;
        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="e">Arguments of the event</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this,e);
            // Listeners hear of the change first, then the chart. If no chart is linked, only the
            // event is raised and the display is not told.
            if (m_controlRef!=null)
                m_controlRef.SubComponentChanged(this, e.PropertyName);
        }
        #endregion
    }
}
