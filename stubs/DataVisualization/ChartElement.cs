// Stand-in for the framework's System.Windows.Forms.DataVisualization assembly: Mono ships that
// assembly only as a shell (adding a ChartArea to a Chart throws NotImplementedException).
// This file: the base of the chart elements and the collections that hold them.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// An element of a chart. A change to it repaints the chart that holds it.
    /// </summary>
    public abstract class ChartElement
    {
        // Set by the collection or the element that holds this one.
        internal Action Owner;

        internal void Invalidate()
        {
            if (this.Owner != null)
            {
                this.Owner();
            }
        }
    }

    /// <summary>
    /// A list of chart elements (areas, series, titles, strip lines, points). Adding, replacing,
    /// removing or clearing repaints the chart.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T> where T : ChartElement
    {
        private readonly Action owner;

        internal ChartElementCollection(Action owner)
        {
            this.owner = owner;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Owner = this.owner;
            base.InsertItem(index, item);
            this.owner();
        }

        protected override void SetItem(int index, T item)
        {
            item.Owner = this.owner;
            base.SetItem(index, item);
            this.owner();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            this.owner();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            this.owner();
        }
    }

    /// <summary>
    /// A chart title; the program only clears them.
    /// </summary>
    public class Title : ChartElement
    {
    }
}
