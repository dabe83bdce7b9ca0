using System;
using System.Data;
using System.Linq;
using DVR_Portal_2_0.Models;
using DVR_Portal_2_0.Other;
using DVR_Portal_2_0.ViewModels;
using Xunit;

namespace DVR_Portal_2_0.Tests
{
    public class EventLogTests
    {
        // AddEvent numbers the rows in reading order and describes each code (EVENT_INDEX, a ushort) from the
        // table, which holds one code for each of the DVR's alarms; ClearEvents starts a new read.
        [Fact]
        public void AddEventMakesNumberedRowsWithTheCodesDescription()
        {
            var dvr = new DVR2500();
            var eventLog = new EventLogViewModel(dvr);
            for (ushort code = 0; code <= 80; code++)
            {
                var ev = new DVREvent();
                ev.Items["Event Code"].Value = code;
                eventLog.AddEvent(ev);
            }

            var rows = eventLog.EventsLogView.Table.Rows;
            Assert.Equal(81, eventLog.AllEvents.Count);
            Assert.Equal(new object[] { 2, Protections.GENERATOR_OVER_VOLTAGE_LABEL }, rows[1].ItemArray);
            Assert.Equal(new object[] { 68, Protections.RTD_SHORT_CIRCUIT_LABEL + " 3" }, rows[67].ItemArray);
            Assert.Equal(DBNull.Value, rows[7]["EventCode"]);   // an unused field of the status block
            Assert.Equal(dvr.Alarms.Count, rows.Cast<DataRow>().Select(row => row["EventCode"]).Where(d => d != DBNull.Value).Distinct().Count());

            // the next read of the DVR's log lists it once, numbered from 1 again
            eventLog.ClearEvents();
            var again = new DVREvent();
            again.Items["Event Code"].Value = (ushort)1;
            eventLog.AddEvent(again);
            Assert.Equal(new object[] { 1, Protections.GENERATOR_OVER_VOLTAGE_LABEL }, Assert.Single(rows.Cast<DataRow>()).ItemArray);
            Assert.Same(again, Assert.Single(eventLog.AllEvents));
        }
    }
}
