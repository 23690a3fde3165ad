/*
 * Plain holder for one group's sales figures over a period, with no serialization attributes. The
 * five-argument constructor assigns through the setters, while the parameterless one leaves name
 * null, cost and units 0 and both dates DateTime.MinValue.
 */
using System;
using ElsaFen.Common.Entities;

namespace ElsaFen.Common.Model
{
    public class SalesGroup
    {
        private string _groupName;
        private decimal _totalCost ;
        private int _units ;
        private DateTime _startofPeriod;
        private DateTime _endOfPeriod;
        public string GroupName
        {
            set { _groupName = value; }
            get { return _groupName; }
        }
        public decimal TotalCost
        {
            set { _totalCost = value; }
            get { return _totalCost; }
        }
        public int Units
        {
            set { _units = value; }
            get { return _units; }
        }
        public DateTime StartOfPeriod
        {
            set { _startofPeriod = value; }
            get { return _startofPeriod; }
        }
        public DateTime EndOfPeriod
        {
            set { _endOfPeriod = value; }
            get { return _endOfPeriod; }
        }
        public SalesGroup() { }
        /// <summary>
        /// Copies the arguments as given; nothing checks that startOfPeriod precedes endOfPeriod or
        /// that the values are non-negative.
        /// </summary>
        public SalesGroup(string groupName, decimal totalCost , int unitsSold ,DateTime startOfPeriod ,  DateTime endOfPeriod)
        {
            this.GroupName = groupName;
            this.TotalCost = totalCost;
            this.Units = unitsSold;
            this.StartOfPeriod = startOfPeriod;
            this.EndOfPeriod = endOfPeriod;
        }
    }
}
