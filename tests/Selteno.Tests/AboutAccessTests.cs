/*
 * Checks the about box's fixed labels, checks that the manual file is present, and checks that the
 * access form lists every reader with a mark for whether the chosen card is in it. Each form is
 * shown inside Ui.Run before its controls are read.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Selteno.Data;
using Selteno.Resources;
using Selteno.Util;
using Selteno.View;
using Xunit;

namespace Selteno.Tests
{
    public class AboutAccessTests
    {
        [Fact]
        public void AboutShowsNameVersionCopyrightAndLink()
        {
            Ui.Run(() =>
            {
                using (var form = new FormAbout())
                {
                    form.Show();
                    Assert.Equal("Selteno", Ui.Get<Label>(form, "lbAppName").Text);
                    Assert.Equal("Wersja 1.0.0", Ui.Get<Label>(form, "lbAppVersion").Text);
                    Assert.Equal("© 2015 Northgate", Ui.Get<Label>(form, "lbCopyright").Text);
                    Assert.Equal(Res.AboutLink, Ui.Get<Label>(form, "lbLink").Text);
                }
            });
        }

        [Fact]
        public void ManualShipsInTheHelpFolder()
        {
            // This fails unless the file named by Res.HelpFileName exists in the folder that
            // AppUtil.GetHelpPath returns.
            Assert.True(File.Exists(Path.Combine(AppUtil.GetHelpPath(), Res.HelpFileName)));
        }

        [Fact]
        public void AccessListsEveryReaderWithTheCardsMark()
        {
            // There are two cards, each given access to a different reader, so the first card's
            // form must show one reader it is in and one it is not.
            TestEnv.NewDatabase();
            var card = Seed.Card("00000000A1", "Nowak");
            var other = Seed.Card("00000000B2", "Kowalski");
            var entry = Seed.Reader("Wejście");
            var exit = Seed.Reader("Wyjście");
            Seed.Access(card, entry);
            Seed.Access(other, exit);
            Ui.Run(() =>
            {
                using (var form = new FormAccess { CardId = card.CardID })
                {
                    form.Show();
                    // Rows are sorted by reader name so that the comparison does not depend on the
                    // order in which the form loads them.
                    var rows = Ui.Get<ObjectListView>(form, "olvAccess").Objects.Cast<AccessedCard>().OrderBy(r => r.ReaderName).ToList();
                    Assert.Equal(new[] { "Wejście True", "Wyjście False" }, rows.Select(r => r.ReaderName + " " + r.InReader));
                    // Every row carries the form's card's person, including the row for the reader
                    // that only the other card was given.
                    Assert.All(rows, r => Assert.Equal("Nowak", r.LastName));
                }
            });
        }
    }
}
