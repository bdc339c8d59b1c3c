/*
 * Exercises the UD06 adapter and combo against the service: saving, reading, updating and deleting
 * records with attachments, server-side key rules, list paging and combo contents. Each test uses
 * its own company, so the records of one test don't show up in another. Helpers open a fresh
 * adapter for each step, so later reads come from the server.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ice.Adapters;
using Ice.Adapters.Controls;
using Ice.Common;
using Ice.Lib.Framework;
using Ice.Lib.Searches;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ice.Adapters.Tests
{
    /// <summary>What the host hands an adapter: something that carries the session.</summary>
    internal class Host : ILaunch
    {
        public Host(string company) { Session = new Ice.Core.Session(company); }
        public object Session { get; }
    }

    public class UD06Tests
    {
        private static UD06Adapter Connect(string company)
        {
            var adapter = new UD06Adapter(new Host(company));
            adapter.BOConnect();
            return adapter;
        }

        private static void Save(string company, string key1, string character01)
        {
            var adapter = Connect(company);
            // The three trailing keys are empty, so the record is addressed by key1 alone and read
            // back with four empty parts in GetByID.
            adapter.GetNewUD06(key1, "", "", "");
            adapter.UD06Data.Tables["UD06"].Rows[0]["Character01"] = character01;
            adapter.Update();
        }

        [Fact]
        public void RecordAndAttachmentsAreSavedReadAndDeleted()
        {
            Save("LIFE", "A", "first");
            var adapter = Connect("LIFE");
            Assert.True(adapter.GetByID("A", "", "", "", ""));
            var record = adapter.UD06Data.Tables["UD06"].Rows[0];
            Assert.Equal("first", record["Character01"]);
            Assert.Equal("", record["RowMod"]);

            adapter.GetNewUD06Attch("A", "", "", "", "");
            // Two calls give DrawingSeq 1 and then 2, so each new attachment takes the next number
            // within its record.
            adapter.GetNewUD06Attch("A", "", "", "", "");
            Assert.Equal(new[] { 1, 2 }, adapter.UD06Data.Tables["UD06Attch"].Rows.Cast<DataRow>().Select(r => (int)r["DrawingSeq"]));
            record["Character01"] = "changed";
            adapter.Update();

            var reader = Connect("LIFE");
            reader.GetByID("A", "", "", "", "");
            Assert.Equal("changed", reader.UD06Data.Tables["UD06"].Rows[0]["Character01"]);
            Assert.Equal(2, reader.UD06Data.Tables["UD06Attch"].Rows.Count);

            reader.Delete(reader.UD06Data.Tables["UD06"].Rows[0]);
            Assert.Throws<BusinessObjectException>(() => Connect("LIFE").GetByID("A", "", "", "", ""));
            Assert.Throws<TargetParameterCountException>(() => adapter.GetByID("A"));

            // The test expects DeleteByID on a record that is already removed to finish without an
            // exception.
            adapter.DeleteByID("A", "", "", "", "");
            Assert.Throws<BusinessObjectException>(() => Connect("LIFE").GetByID("A", "", "", "", ""));
        }

        [Fact]
        public void ComboListsRecordsSortedByDescription()
        {
            Save("COMBO", "B", "zeta");
            Save("COMBO", "C", "alpha");
            Save("OTHER", "D", "beta");
            using (var form = new Form())
            {
                // The combo takes its session from Sender, and it sits on a form so that it has a
                // binding context before Retrieve fills it.
                var combo = new UD06Combo { Sender = new Host("COMBO") };
                form.Controls.Add(combo);
                form.CreateControl();

                combo.Retrieve();

                // Only the two records of company COMBO appear, and they are ordered by
                // Character01, not by key.
                Assert.Equal(new[] { "alpha", "zeta" }, combo.Items.Cast<DataRowView>().Select(r => r["Character01"]));
                combo.SelectedIndex = 0;
                // The combo's value is the record's Key1, so choosing the first item, alpha,
                // selects C.
                Assert.Equal("C", combo.SelectedValue);
            }
        }

        [Fact]
        public void ServerRefusesBadKeysAndKeepsTheStore()
        {
            Save("RULES", "K", "kept");
            var duplicate = Connect("RULES");
            duplicate.GetNewUD06("N", "", "", "");
            duplicate.GetNewUD06("K", "", "", "");
            // The save is all or nothing: the duplicate K fails the update, and the next assertion
            // shows that N was not stored either.
            Assert.Throws<BusinessObjectException>(() => duplicate.Update());
            Assert.Throws<BusinessObjectException>(() => Connect("RULES").GetByID("N", "", "", "", ""));

            var empty = Connect("RULES");
            // GetaNewUD06 takes no keys, so Key1 is blanked by hand to test the empty-key rule.
            empty.GetaNewUD06();
            empty.UD06Data.Tables["UD06"].Rows[0]["Key1"] = "";
            Assert.Throws<BusinessObjectException>(() => empty.Update());

            Save("RULES", "L", "other");
            var rename = Connect("RULES");
            rename.GetByID("L", "", "", "", "");
            // Changing the key of a saved record to one that already exists is refused as well.
            rename.UD06Data.Tables["UD06"].Rows[0]["Key1"] = "K";
            Assert.Throws<BusinessObjectException>(() => rename.Update());
        }

        [Fact]
        public void SearchesPageListsAndReadRowsWithAttachments()
        {
            foreach (var key in new[] { "P1", "P2", "P3", "Q1" }) Save("PAGE", key, key);
            var adapter = Connect("PAGE");
            adapter.GetByID("P2", "", "", "", "");
            adapter.GetNewUD06Attch("P2", "", "", "", "");
            adapter.Update();

            bool morePages;
            // Four records with page size 3: page 0 holds three and reports more pages, and page 1
            // holds only Q1, so AbsolutePage counts from zero.
            var first = adapter.GetList(new SearchOptions(SearchMode.AutoSearch) { PageSize = 3 }, out morePages);
            Assert.True(morePages);
            Assert.Equal(3, first.Tables[0].Rows.Count);
            var last = adapter.GetList(new SearchOptions(SearchMode.AutoSearch) { PageSize = 3, AbsolutePage = 1 }, out morePages);
            Assert.False(morePages);
            Assert.Equal("Q1", last.Tables[0].Rows.Cast<DataRow>().Single()["Key1"]);
            // Both GetList calls add to the adapter's UD06List, which ends with all four rows.
            Assert.Equal(4, adapter.UD06List.Tables[0].Rows.Count);

            // In DataSet mode the search returns both tables, so the attachment added to P2 comes
            // back with the records.
            var rows = adapter.InvokeSearch(new SearchOptions(SearchMode.AutoSearch) { DataSetMode = DataSetMode.DataSet });
            Assert.Equal(4, rows.Tables["UD06"].Rows.Count);
            Assert.Equal("P2", rows.Tables["UD06Attch"].Rows.Cast<DataRow>().Single()["Key1"]);
        }
    }
}
