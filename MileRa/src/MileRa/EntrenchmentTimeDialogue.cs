/*
 * Presents scroll wheels for hour, minute, day, month and year, building their labels on each show
 * and destroying them on disable. OnShow reads the parameters and fixes the duration. Refresh sets
 * the wheels to the current local time and arms Update, which then recomputes the validity flags
 * and the start and end times every frame. Confirming closes the page and passes the last valid
 * selection, in UTC, to the caller's callback.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Linq;
using Lorsalio.UI;
using Lorsalio.UI.Binding;
using Lorsalio.Utils;

namespace MileRa
{
	public class EntrenchmentTimeDialogue : GuiPageContent
	{
		private enum TimeUnit
		{
			Hours,
			Minutes,
			Days,
			Months,
			Years
		}

		public GameObject HoursPrefab;
		public GameObject MinutesPrefab;
		public GameObject DaysPrefab;
		public GameObject MonthsPrefab;
		public GameObject YearsPrefab;
		public GameObject HoursListRoot;
		public GameObject MinutesListRoot;
		public GameObject DaysListRoot;
		public GameObject MonthsListRoot;
		public GameObject YearsListRoot;

		[SerializeField] private ScrollRectVerticalSnap hours;
		[SerializeField] private ScrollRectVerticalSnap minutes;
		[SerializeField] private ScrollRectVerticalSnap day;
		[SerializeField] private ScrollRectVerticalSnap month;
		[SerializeField] private ScrollRectVerticalSnap year;

		private Action<DateTime> confirmCallback;

		private bool isShield;
		/// <summary>
		/// Gates Update: Refresh sets it and disable clears it, so nothing is computed before the
		/// wheels exist.
		/// </summary>
		private bool dirty = false;

		public readonly Bindable<bool> InsufficientTimeForSelectedStart = new Bindable<bool>();
		public readonly Bindable<bool> SelectedStartIsInThePast = new Bindable<bool>();
		public readonly Bindable<bool> SelectedStartIsInvalid = new Bindable<bool>();

		public readonly Bindable<DateTime> StartTime = new Bindable<DateTime>();
		public readonly Bindable<DateTime> EndTime = new Bindable<DateTime>();
		public float ScrollMinClampVelocityScale = 0.1f;

		public readonly Bindable<bool> IsShield = new Bindable<bool>();
		public readonly Bindable<TimeSpan> ShieldDuration = new Bindable<TimeSpan>();
		public readonly Bindable<TimeSpan> PreparationTime = new Bindable<TimeSpan>();

		[SerializeField] private Color validDayColour = Color.white;
		[SerializeField] private Color invalidDayColour = Color.gray;
		[SerializeField] private int maxYears = 10;

		/// <summary>
		/// Last start that passed the day-in-month check; confirm hands back this value, not the
		/// raw wheel state.
		/// </summary>
		private DateTime previousSelectedStartDateUTC = TimeUtils.Epoch;

		public override void OnShow(GuiPageParameters parameters)
		{
			EntrenchmentTimeDialogParameters dialogParameters = parameters as EntrenchmentTimeDialogParameters;
			if (dialogParameters != null)
			{
				confirmCallback = dialogParameters.OnStartDateSelectedCallback;

				isShield = dialogParameters.IsShield;
				var entrenchmentDuration = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentDurationSeconds)) + TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentBonusDurationSeconds));
				// Shields use the duration passed in. Entrenchment uses base plus bonus from
				// global settings, the same total the entrenchment panel shows.
				ShieldDuration.Value = isShield ? dialogParameters.ShieldDuration : entrenchmentDuration;

				Refresh();
			}
			else
			{
				ClosePage();
			}
		}

		public void Refresh()
		{
			CreateTimeIndicators(TimeUnit.Hours, 24, HoursPrefab, HoursListRoot);
			CreateTimeIndicators(TimeUnit.Minutes, 60, MinutesPrefab, MinutesListRoot);
			CreateTimeIndicators(TimeUnit.Days, 31, DaysPrefab, DaysListRoot);
			CreateTimeIndicators(TimeUnit.Months, 12, MonthsPrefab, MonthsListRoot);
			CreateTimeIndicators(TimeUnit.Years, maxYears, YearsPrefab, YearsListRoot);

			var currentTime = ServerTime.CurrentTime.ToLocalTime();
			// Wheel pages are zero-based, so day and month subtract one; the year wheel starts at
			// page zero, the current year.
			hours.StartingPage = currentTime.Hour;
			minutes.StartingPage = currentTime.Minute;
			day.StartingPage = currentTime.Day - 1;
			month.StartingPage = currentTime.Month - 1;
			year.StartingPage = 0;

			// Only day, month and year get their current page set here; hours and minutes get only
			// a starting page.
			day.CurrentPage.Value = day.StartingPage;
			month.CurrentPage.Value = month.StartingPage;
			year.CurrentPage.Value = year.StartingPage;

			IsShield.Value = isShield;

			dirty = true;
		}

		public void OnDisable()
		{
			DestroyTimeIndicators(HoursListRoot);
			DestroyTimeIndicators(MinutesListRoot);
			DestroyTimeIndicators(DaysListRoot);
			DestroyTimeIndicators(MonthsListRoot);
			DestroyTimeIndicators(YearsListRoot);
			dirty = false;
		}

		private DateTime GetSelectedDateUTC()
		{
			// Example: year page 1, month page 2, day page 14, hour 9 and minute 30 in year Y give
			// 15 March Y+1 at 09:30 local time, which is then converted to UTC.
			return new DateTime(ServerTime.CurrentTime.Year + year.CurrentPage.Value, (month.CurrentPage.Value + 1), day.CurrentPage.Value + 1, hours.CurrentPage.Value, minutes.CurrentPage.Value, 0, DateTimeKind.Local).ToUniversalTime();
		}

		public void OnConfirmButtonPressed()
		{
			ClosePage();
			// If the wheels show an invalid day, the callback gets the last valid start, or the
			// epoch if no start was ever computed.
			confirmCallback?.Invoke(previousSelectedStartDateUTC);
		}

		private void ClosePage()
		{
			DialogSystem.Instance.CloseCurrentPage();
		}

		public void Update()
		{
			if (!dirty)
			{
				return;
			}

			var currentMonth = month.CurrentPage.Value + 1;
			// Day colours are redone only when the month wheel differs from the month of the last
			// accepted start.
			if(currentMonth != previousSelectedStartDateUTC.Month)
			{
				UpdateDayColours();
			}

			var selectedYear = ServerTime.CurrentTime.Year + year.CurrentPage.Value;
			// Example: day page 30 (the 31st) with April selected exceeds April's 30 days, so the
			// flag is set and the rest of this frame's work is skipped, leaving the previous times
			// in place.
			SelectedStartIsInvalid.Value = day.CurrentPage.Value + 1 > DateTime.DaysInMonth(selectedYear, currentMonth);
			if (SelectedStartIsInvalid.Value)
			{
				return;
			}

			var selectedStartDateUTC = GetSelectedDateUTC();
			var preparationTime = TimeSpan.FromSeconds(GameDefinitions.GlobalSettingAsInt(GlobalSettings.EntrenchmentPreparationDurationSeconds));
			StartTime.Value = selectedStartDateUTC.ToLocalTime();
			EndTime.Value = (selectedStartDateUTC + ShieldDuration.Value).ToLocalTime();
			SelectedStartIsInThePast.Value = isShield && selectedStartDateUTC < ServerTime.CurrentTime;
			// True when preparation would have to begin before now. Example: with one hour of
			// preparation, a start 30 minutes away is too soon. The past-start flag above applies
			// only to shields.
			InsufficientTimeForSelectedStart.Value = (selectedStartDateUTC - preparationTime) < ServerTime.CurrentTime;

			previousSelectedStartDateUTC = selectedStartDateUTC;
			PreparationTime.Value = preparationTime;
		}

		private void UpdateDayColours() {
			var currentTime = ServerTime.CurrentTime.ToLocalTime();
			var daysInMonth = DateTime.DaysInMonth(currentTime.Year + year.CurrentPage.Value, month.CurrentPage.Value + 1);
			// Loop from 30 down down to 28
			for (var i = 30; i >= 28; i--)
			{
				// Children 28 to 30 are the 29th to the 31st. The test i < daysInMonth means day i
				// + 1 exists, so in a 28-day February all three get the invalid colour.
				var child = DaysListRoot.transform.GetChild(i);
				if (child != null) {
					child.GetComponent<Text>().color = (i < daysInMonth) ? validDayColour : invalidDayColour;
				}
			}
		}

		private void CreateTimeIndicators(TimeUnit timeUnit, int max, GameObject prefab, GameObject parent)
		{
			var currentTime = DateTime.Now;
			Transform t = null;
			for (int i = 0; i < max; i++)
			{
				GameObject newTimeIndicator = GameObject.Instantiate(prefab);
				t = newTimeIndicator.transform;
				t.SetParent(parent.transform);
				t.localScale = Vector3.one; // Unity, why don't I need to do this anywhere else?
				t.localPosition = Vector3.zero; // Unity, why don't I need to do this anywhere else?
				newTimeIndicator.GetComponent<Text>().text = FormatTimeUnit(i, timeUnit, currentTime);
			}

			// After filling, the list root's local y is set to half the grid cell height, keeping
			// its x and z.
			parent.transform.localPosition = new Vector3(parent.transform.localPosition.x, (parent.GetComponent<GridLayoutGroup>().cellSize.y / 2), parent.transform.localPosition.z);
		}

		private string FormatTimeUnit(int value, TimeUnit timeUnit, DateTime currentTime)
		{
			switch (timeUnit)
			{
				// Year labels count up from the device's current year, and month labels index the
				// localised month names by zero-based page.
				case TimeUnit.Years:
					return (currentTime.Year + value).ToString();
				case TimeUnit.Months:
					return LocalisationUtils.GetMonthStrings()[value];
				case TimeUnit.Days:
					// Days are shown one-based, hours and minutes zero-based, all padded to two
					// digits.
					return (value + 1).ToString("D2");
				default:
					return value.ToString("D2");
			}
		}

		private void DestroyTimeIndicators(GameObject parent)
		{
			foreach(Transform child in parent.transform)
			{
				// Destroy is deferred to the end of the frame, so destroying children here does
				// not disturb the loop over the transform.
				GameObject.Destroy(child.gameObject);
			}
		}
	}
}
