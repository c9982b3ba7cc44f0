/*
 * Exercises the PartTest scene, a table that lists every catalogue part of one category priced at
 * a typed date. Each helper sets a control's value and then calls the table's matching handler
 * with that control. Generate fills content with one row per part, and OnSortPressed reorders the
 * rows. Rows are read as the texts of each row's children from the third child on.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartTestTests
{
    /// <summary>
    /// Open sets this field and every helper uses it, so Open must run first in each test.
    /// </summary>
    static PartTest table;

    static void Open()
    {
        Fresh.Start();
        Host.Register();
        Host.Load(PartTestScene.Index);
        table = Host.Find<PartTest>("PartTest");
    }

    static void Choose(string dropdown, int value)
    {
        Dropdown control = Host.Find<Dropdown>(dropdown);
        control.value = value;
        // Any dropdown other than Category goes to the type handler, which in these tests means
        // SortType.
        if (dropdown == "Category") table.OnCategoryValueChanged(control);
        else table.OnTypeValueChanged(control);
    }

    static void Type(string field, string text)
    {
        InputField control = Host.Find<InputField>(field);
        control.text = text;
        // Fields other than Year and Month go to the day handler.
        if (field == "Year") table.OnYearValueChanged(control);
        else if (field == "Month") table.OnMonthValueChanged(control);
        else table.OnDayValueChanged(control);
    }

    static string[][] Rows()
    {
        // The first two children of a row aren't texts (child 1 holds the part's image), so they
        // are skipped.
        return table.content.transform.Cast<Transform>()
            .Select(r => r.Cast<Transform>().Skip(2).Select(c => c.GetComponent<Text>().text).ToArray()).ToArray();
    }

    /// <summary>
    /// Maps a child position to the shortened array: child 3, the price, is row[1].
    /// </summary>
    static string Cell(string[] row, int child) { return row[child - 2]; }

    [Fact]
    public void GenerateListsEveryPartPricedAtTheChosenDate()
    {
        Open();
        // Before a date is typed every part is at its release price; a new list replaces the old one.
        table.Generate();
        Play.Frames(1);
        // With no date typed, the first GPU is at 159. After 2009-06-15 it is at 159 × 0.4 = 63.6.
        Assert.Equal(159, double.Parse(Cell(Rows()[0], 3)), 3);
        Type("Year", "2009");
        Type("Month", "6");
        Type("Day", "15");
        table.Generate();
        Play.Frames(1);

        string[][] rows = Rows();
        // There are seven GPU rows, and the first one shows sprite gpu1.
        Assert.Equal(7, rows.Length);
        Transform first = table.content.transform.GetChild(0);
        Assert.Equal("gpu1", first.GetChild(1).GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { "RVIDIA LeForce 8600 GT", "47", "1", "1796", "5388", "512", "540", "32", "22", "GDDR3" },
            new[] { 2, 4, 5, 6, 7, 8, 9, 10, 11, 12 }.Select(c => Cell(rows[0], c)));
        // Released 2007-04: capped at four half-years (60 % off); 2008-10: one; 2009-10: not yet, full price.
        Assert.Equal(63.6, double.Parse(Cell(rows[0], 3)), 3);
        Assert.Equal(109.65, double.Parse(Cell(rows[2], 3)), 3);
        Assert.Equal(129, double.Parse(Cell(rows[6], 3)), 3);

        Choose("Category", 1);
        table.Generate();
        Play.Frames(1);
        rows = Rows();
        Assert.Equal("Kintel Lentium Dual E2190", Cell(rows[0], 2));
        Assert.Equal("2", Cell(rows[0], 8));
        Choose("Category", 2);
        table.Generate();
        Play.Frames(1);
        rows = Rows();
        Assert.Equal(5, rows.Length);
        Assert.Equal("Kingstone ValueRAM DDR2 1GB", Cell(rows[0], 2));
        Assert.Equal("667", Cell(rows[0], 9));
        Assert.Equal(int.Parse(Cell(rows[0], 6)) * 3, int.Parse(Cell(rows[0], 7)));
    }

    [Fact]
    public void SortsByReleaseDateOrByScoreAndRenumber()
    {
        Open();
        Choose("Category", 1);
        table.Generate();

        Choose("SortType", 1);
        // Sort type 1 orders rows by the score in cell 6, ascending, and rewrites cell 5 as 1 to
        // 7. The resulting order differs from the catalogue's, whose first prefab is skipped.
        table.OnSortPressed();
        string[][] rows = Rows();
        int[] scores = rows.Select(r => int.Parse(Cell(r, 6))).ToArray();
        Assert.Equal(scores.OrderBy(s => s), scores);
        Assert.Equal(Enumerable.Range(1, 7).Select(i => i.ToString()), rows.Select(r => Cell(r, 5)));
        Assert.NotEqual(table.ItemPrefs.CPUPrefabs.Skip(1).Select(p => p.name), rows.Select(r => Cell(r, 2)));

        // The catalogue is in release order; the date sort restores it after the score sort, RAM too.
        Choose("SortType", 0);
        table.OnSortPressed();
        rows = Rows();
        Assert.Equal(table.ItemPrefs.CPUPrefabs.Skip(1).Select(p => p.name), rows.Select(r => Cell(r, 2)));
        Assert.Equal(Enumerable.Range(1, 7).Select(i => i.ToString()), rows.Select(r => Cell(r, 5)));

        // A second Open starts from a fresh save and a fresh scene, so the RAM sort runs without
        // the CPU state.
        Open();
        Choose("Category", 2);
        table.Generate();
        Choose("SortType", 1);
        table.OnSortPressed();
        Assert.NotEqual(table.ItemPrefs.RAMPrefabs.Skip(1).Select(p => p.name), Rows().Select(r => Cell(r, 2)));
        Choose("SortType", 0);
        table.OnSortPressed();
        Assert.Equal(table.ItemPrefs.RAMPrefabs.Skip(1).Select(p => p.name), Rows().Select(r => Cell(r, 2)));
    }
}
