/*
 * Shows an ASP.NET page where a radio list picks how the calendar may be selected, and a label
 * reports the chosen date or range. OnInit attaches the event handlers before base initialization
 * runs. Changing the radio choice sets Calendar1.SelectionMode. The calendar's selection handler
 * then reads that mode to decide between one date and a first/last pair.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace WebForm1
  {
  [Borland.Delphi.TUnitName("WebForm1")]
  public class TWebForm1 : System.Web.UI.Page
    {
    protected Calendar Calendar1;
    protected RadioButtonList RadioButtonList1;
    protected Label Label1;
    protected Label Label2;

    #region Приватные методы

    private void InitializeComponent()
      {
      this.Calendar1.SelectionChanged += new EventHandler(this.Calendar1_SelectionChanged);
      this.RadioButtonList1.SelectedIndexChanged += new EventHandler(this.RadioButtonList1_SelectedIndexChanged);
      this.Load += new EventHandler(this.Page_Load);
      }

    /// <summary>
    /// Checks every item, so if several were selected the last one wins. If none is selected, mode
    /// stays 0 and selection is turned off. Parsed values outside 0 to 3 match no case and leave
    /// the mode as it was.
    /// </summary>
    void RadioButtonList1_SelectedIndexChanged(System.Object sender, System.EventArgs e)
      {
      int mode = 0;
      foreach (ListItem li in RadioButtonList1.Items)
        {
        if (li.Selected)
          mode = SysUtils.StrToInt(li.Value);
        }
      switch (mode)
        {
        case 0 :
          {
          Calendar1.SelectionMode = CalendarSelectionMode.None;
          break;
          }
        case 1 :
          {
          Calendar1.SelectionMode = CalendarSelectionMode.Day;
          break;
          }
        case 2 :
          {
          Calendar1.SelectionMode = CalendarSelectionMode.DayWeek;
          break;
          }
        case 3 :
          {
          Calendar1.SelectionMode = CalendarSelectionMode.DayWeekMonth;
          break;
          }
        }
      }

    void Calendar1_SelectionChanged(System.Object sender, System.EventArgs e)
      {
      TDateTime dt;
      String str = null;
      TDateTime dt1;
      String str1 = null;
      TDateTime dt2;
      String str2 = null;
      // Branches on the mode last set by the radio-list handler.
      switch (Calendar1.SelectionMode)
        {
        case CalendarSelectionMode.None :
          {
          Label2.Text = "";
          break;
          }
        case CalendarSelectionMode.Day :
          {
          dt = (TDateTime)Calendar1.SelectedDate;
          // Formats with the short date format from the Delphi runtime.
          SysUtils.DateTimeToString(ref str, SysUtils.ShortDateFormat, dt);
          Label2.Text = "Выбрана дата " + str;
          break;
          }
        default :
          {
          // Week and month selections fill SelectedDates, so index 0 and Count - 1 give the two
          // ends of the chosen span.
          dt1 = (TDateTime)Calendar1.SelectedDates[0];
          SysUtils.DateTimeToString(ref str1, SysUtils.ShortDateFormat, dt1);
          dt2 = (TDateTime)Calendar1.SelectedDates[Calendar1.SelectedDates.Count - 1];
          SysUtils.DateTimeToString(ref str2, SysUtils.ShortDateFormat, dt2);
          Label2.Text = "Первая дата: " + str1 + ". Последняя дата: " + str2;
          break;
          }
        }
      }
    #endregion

    #region Обработчики событий

    void Page_Load(System.Object sender, System.EventArgs e)
      {
      }
    #endregion

    #region Защищенные методы

    protected override void OnInit(EventArgs e)
      {
      // Runs before base.OnInit, so all three handlers, including Load, are attached before those
      // events fire.
      InitializeComponent();
      base.OnInit(e);
      }
    #endregion
    }
  }
