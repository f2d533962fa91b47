using System.ComponentModel;

namespace chart.Models
{
    /// <summary>
    /// Wraps an item with a Selected flag that a switch in the list binds two-way.
    /// </summary>
    public class SelectableData<T> : INotifyPropertyChanged
    {
        bool _selected;

        public T Data { get; set; }

        public bool Selected
        {
            get => _selected;
            set
            {
                _selected = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Selected)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
