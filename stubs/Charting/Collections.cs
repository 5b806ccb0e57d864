// Plain stand-in for the charting library, written for this project because Mono does not
// implement System.Windows.Forms.DataVisualization. Minimal named-element collections.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>Base of the elements kept in named collections (series, areas, legends, titles).</summary>
    public abstract class ChartNamedElement
    {
        private string name = "";
        internal Chart Chart;

        public string Name
        {
            get => name;
            set { name = value ?? ""; Changed(); }
        }

        /// <summary>Repaints the owning chart, if any, after a change.</summary>
        internal void Changed() => Chart?.Invalidate();
    }

    /// <summary>
    /// Collection with lookup by name. Like the real library, adding a second element with
    /// the same (non-empty) name throws ArgumentException.
    /// </summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart) => this.chart = chart;

        /// <summary>The element with that name, or null.</summary>
        public T FindByName(string name)
        {
            foreach (T item in this)
                if (item.Name == name) return item;
            return null;
        }

        /// <summary>The index of the element with that name, or -1.</summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }

        protected override void InsertItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            if (item.Name.Length > 0 && FindByName(item.Name) != null)
                throw new ArgumentException("A chart element with the name '" + item.Name + "' already exists in the '" + GetType().Name + "'.");
            base.InsertItem(index, item);
            item.Chart = chart;
            chart?.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            if (item == null) throw new ArgumentNullException(nameof(item));
            this[index].Chart = null;
            base.SetItem(index, item);
            item.Chart = chart;
            chart?.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            foreach (T item in this) item.Chart = null;
            base.ClearItems();
            chart?.Invalidate();
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }

        /// <summary>Creates a series with that name, adds it and returns it.</summary>
        public Series Add(string name)
        {
            var s = new Series(name);
            Add(s);
            return s;
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart) { }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart) { }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }
    }
}
