/*
 * Builds a list of calendar entries under transformParent from a date and settings saved in
 * PlayerPrefs. SpawnEvents first removes the entries from its last run. It then adds one entry for
 * each marked day in the saved monthEvents array. Finally it steps through the next 365 days with
 * four countdowns, adding an entry whenever one reaches zero. PushToAnotherDay and CheckIfLeapYear
 * share the year, month and day fields and keep February's length in MonthExample in step with the
 * year.
 */
using UnityEngine;
using UnityEngine.UI;

public class eventSpawner : MonoBehaviour
{
    public GameObject eventas;
    public Transform transformParent;
    public GameObject[] events;
    public Sprite firstEvent, secondEvent;
    public Image eventPict;

    string[] MonthText;
    int[] DayText;
    int[] years;
    private int kiek, year, month, day;
    public int[] MonthExample;
    bool nextYear;
    private GameObject[] Events;
    public Sprite[] Logos;
    int eventCount = 0;

    /// <summary>
    /// Resets the saved entry count, so the first SpawnEvents call destroys nothing.
    /// </summary>
    void Start()
    {
        PlayerPrefs.SetInt("indeksas", 0);
        PlayerPrefs.SetInt("kiekVisko", 0);
    }

    public void SpawnEvents()
    {
        // Unity's Destroy takes effect at the end of the frame, so the children keep their indexes
        // while this loop runs.
        for (int i = 0; i < PlayerPrefs.GetInt("kiekVisko"); i++)
        {
            Destroy(transformParent.GetChild(i).gameObject);
        }

        kiek = 0;
        year = PlayerPrefs.GetInt("year", 2009); //startini data
        month = PlayerPrefs.GetInt("month", 1);
        day = PlayerPrefs.GetInt("day", 1);

        // Index i is used as the day number, so index 0 is skipped. Values 1 to 4 pick the logo.
        // These entries get the saved year and month, because the date is advanced only after this
        // loop.
        int[] eventDays = PlayerPrefsX.GetIntArray("monthEvents"); //narsom per visus esamus eventus

        for (int i = 1; i < eventDays.Length; i++)
        {
            if (eventDays[i] == 1)
            {
                SpawnEvent(1, i);
            }
            else if (eventDays[i] == 2)
            {
                SpawnEvent(2, i);
            }
            else if (eventDays[i] == 3)
            {
                SpawnEvent(3, i);
            }
            else if (eventDays[i] == 4)
            {
                SpawnEvent(4, i);
            }
        }

        // Both branches end on the first of the next month. A day before the month's end jumps
        // there directly, and the last day rolls over through PushToAnotherDay.
        CheckIfLeapYear();
        if (day < MonthExample[month])
        {
            month++;
            day = 1;
            if (month > 12)
            {
                month = 1;
                year++;
                //Check if leap year
                CheckIfLeapYear();
            }
        }
        else
        {
            PushToAnotherDay();
        }

        day = 1;
        // Each countdown reaches zero on the pass where day equals its start value, because the
        // date is advanced only after the checks. For example, the default 14 fires on day 14, and
        // kind 2 fires on each month's last day.
        int daysUntilSpecialBench1 = PlayerPrefs.GetInt("daysUntilSpecialBench1temp", 14);
        int daysUntilSpecialBench2 = MonthExample[month];
        int daysUntilSpecialBench3 = PlayerPrefs.GetInt("daysUntilSpecialBench3temp", 120);
        int daysUntilSpecialBench4 = PlayerPrefs.GetInt("daysUntilSpecialBench4temp", 365);

        for (int i = 0; i < 365; i++)
        {
            daysUntilSpecialBench1--;
            daysUntilSpecialBench2--;
            daysUntilSpecialBench3--;
            daysUntilSpecialBench4--;

            if (daysUntilSpecialBench1 == 0)
            {
                SpawnEvent(1, day);
                daysUntilSpecialBench1 = 14;
            }
            if (daysUntilSpecialBench2 == 0)
            {
                SpawnEvent(2, day);
                // The date has not yet moved past this month's last day, so the counter is
                // reloaded with the next month's length. Month 12 wraps to MonthExample[1].
                if (month < 12)
                {
                    daysUntilSpecialBench2 = MonthExample[month + 1];
                }
                else
                {
                    daysUntilSpecialBench2 = MonthExample[1];
                }
            }
            if (daysUntilSpecialBench3 == 0)
            {
                SpawnEvent(3, day);
                daysUntilSpecialBench3 = 120;
            }
            if (daysUntilSpecialBench4 == 0)
            {
                SpawnEvent(4, day);
                daysUntilSpecialBench4 = 365;

                // The counter is set to 366 when year plus one is a leap year.
                if ((year + 1) % 400 == 0 || (year + 1) % 100 != 0 && (year + 1) % 4 == 0)
                {
                    daysUntilSpecialBench4 = 366;
                }
            }

            PushToAnotherDay();
        }


        PlayerPrefs.SetInt("kiekVisko", kiek);
    }

    private void PushToAnotherDay()
    {
        day++;
        if (day > MonthExample[month])
        {
            day = 1;
            month++;
            if (month > 12)
            {
                month = 1;
                year++;
                CheckIfLeapYear();
            }
        }
    }

    /// <summary>
    /// Grows Events by copying it into an array one longer, then labels the new entry with the
    /// current year and month and the given day. Logos needs entries up to index 4.
    /// </summary>
    private void SpawnEvent(int id, int daytemp)
    {
        kiek++;
        eventCount++;
        GameObject[] oldEvents = Events;
        Events = new GameObject[eventCount];
        for (int i = 0; i < (Events.Length - 1); i++)
        {
            Events[i] = oldEvents[i];
        }
        Events[eventCount - 1] = Instantiate(eventas, transformParent);
        Events[eventCount - 1].transform.GetChild(0).GetComponent<Image>().sprite = Logos[id];
        Events[eventCount - 1].transform.GetChild(1).GetComponent<Text>().text = year + " - " + month + " - " + daytemp;
    }

    /// <summary>
    /// Applies the Gregorian rule: 2000 gives 29 and 1900 gives 28.
    /// </summary>
    private void CheckIfLeapYear()
    {
        if (year % 400 == 0 || year % 100 != 0 && year % 4 == 0)
        {
            MonthExample[2] = 29;
        }
        else
        {
            MonthExample[2] = 28;
        }
    }
}
