/*
 * Holds one media record's descriptive, location and pricing values as plain auto-properties; only
 * the favorite flag raises a change notification, so bound views can react when it is toggled.
 */
using System;
using System.ComponentModel;

namespace chart.Models
{
    public class MediaModels : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for IsFavorite, written only by its setter so that every write raises the
        /// notification.
        /// </summary>
        bool _IsFavorite;
        #region ---- media values -------

        /// <summary>
        /// These auto-properties raise no PropertyChanged, so changing them after binding does not
        /// notify listeners.
        /// </summary>
        public decimal? Quantity { get; set; }
        public decimal ID { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string MediaCode { get; set; }
        public string Location { get; set; }
        public string Name { get; set; }
        public string Specification { get; set; }
        public string MediaType { get; set; }
        public string TrafficMovement { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public decimal? FloorPrice { get; set; }
        public decimal? RateCardPrice { get; set; }
        public string TouchPoint { get; set; }
        public string Illumination { get; set; }
        public string All { get; set; }
        public DateTime? LastProposedDate { get; set; }
        public DateTime? LastBookedDate { get; set; }
       
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        void OnPropertyChanged(string nameOfProperty)
        {
            // With no subscribers the event is null, and invoking it would throw
            // NullReferenceException.
            if (PropertyChanged != null)
            {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(nameOfProperty));
            }
        }
    public bool IsFavorite
        {
            get => _IsFavorite;

            set
            {
                // Notifies on every assignment, even when the value is unchanged: setting true
                // twice raises two events.
                _IsFavorite = value;
                OnPropertyChanged(nameof(IsFavorite));
            }
        }

    }
}
