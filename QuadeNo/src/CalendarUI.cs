using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Draws an NGUI month calendar for the month of a given date. It has a header row of seven weekday
/// labels, a fixed 7×6 grid of background cells, highlighted cells and number labels for the
/// month's days, a today marker and a panel for per-day objects. Init stores the cell size and
/// month facts, then calls DrawCalendar. GetPosOfDay maps a day to a (column, row) cell for the
/// chosen first weekday, and GetDayByPos inverts that mapping. A single BoxCollider routes clicks
/// to OnClickCalendar, which picks the cell, moves the selection effect and reports the day.
/// AddGOOnDay needs DrawCalendar to have run first, because it parents to addedGO.
/// </summary>
public class CalendarUI : MonoBehaviour {
	public delegate void OnDayClickedDelegate(int day);

	private const int DaysInOneWeek = 7;
	private const int MaxLinesInCalendar = 6;
	
	private const float HeadLineHeight = 28f;
	private const float WeekDayFontSize = 24f;
	
	private UnityEngine.Color DayNumColor = new UnityEngine.Color(130f/255f, 0f, 0f);
	private UnityEngine.Color SundayAndSaturdayColor = new UnityEngine.Color(130f/255f, 0f, 0f);
	private UnityEngine.Color OtherDayColor = new UnityEngine.Color(1f, 244f/255f, 0f);
	private UnityEngine.Color TodayColor = new UnityEngine.Color(1f, 244f/255f, 0f);

    /// <summary>
    /// Maps each weekday to the localization string id shown in its header label; filled in Awake.
    /// </summary>
    private Dictionary<DayOfWeek, string> DayOfWeekString = new Dictionary<DayOfWeek, string>();

	private OnDayClickedDelegate clickDel = null;

	private float mWidth = 0f;
	private float mHeight = 0f;
	private DateTime mNowTime;
	/// <summary>
	/// Weekday shown in the first (leftmost) column.
	/// </summary>
	private DayOfWeek mStartDay;
	/// <summary>
	/// Weekday of the month's first day; it shifts every day's row and column.
	/// </summary>
	private DayOfWeek dayInWeekForFirstDay;
	private int daysInMonth;
	private string mAtlasPath;
	private string mInvalidDayPic;
	private string mValidDayPic;
	private string mTodayPic;

	private GameObject selectEffectGO = null;

    /// <summary>
    /// UI camera 0's screen rect, read in Awake; DrawCalendar and click handling use it to convert
    /// pixels to UI units, so Init must follow Awake.
    /// </summary>
    private Rect uiCameraScreenRect = new Rect();

	private float scrXRatio;
	private float scrYRatio;
	private GameObject addedGO = null;
    /// <summary>
    /// One object per day number; adding to a day destroys that day's previous object.
    /// </summary>
    private Dictionary<int, GameObject> goOnDay = new Dictionary<int, GameObject>();

	void Awake()
	{
        DayOfWeekString.Add(DayOfWeek.Sunday, "calendar.sunday");
        DayOfWeekString.Add(DayOfWeek.Monday, "calendar.monday");
        DayOfWeekString.Add(DayOfWeek.Tuesday, "calendar.tuesday");
        DayOfWeekString.Add(DayOfWeek.Wednesday, "calendar.wednesday");
        DayOfWeekString.Add(DayOfWeek.Thursday, "calendar.thursday");
        DayOfWeekString.Add(DayOfWeek.Friday, "calendar.friday");
        DayOfWeekString.Add(DayOfWeek.Saturday, "calendar.saturday");

		UIPanel panel = this.gameObject.GetComponent<UIPanel>();
		if(panel == null)
		{
			panel = this.gameObject.AddComponent<UIPanel>();
		}
		uiCameraScreenRect = GameSceneController.Instance.GetScreenSizeOfCamera(0);
	}

	// 日历组件的根节点Pivot在左上角，子节点均以左上角为基准
	public void Init(float totalWidth, float totalHeight, DateTime nowTime, DayOfWeek startDay, string atlasPath, string invalidDayPic, string validDayPic, string todayPic, GameObject selectEffectPrefab = null, OnDayClickedDelegate del = null)
	{
		// Per-cell size; e.g. a total width of 700 gives cells 100 wide. The grid extends downward
		// from y = 0, and the header sits above it.
		this.mWidth = totalWidth / 7;
		this.mHeight = totalHeight / 6;
		this.mNowTime = nowTime;
		DateTime firstDayOfMonth = new DateTime(mNowTime.Year, mNowTime.Month, 1);
		this.dayInWeekForFirstDay = firstDayOfMonth.DayOfWeek;
		this.daysInMonth = DateTime.DaysInMonth(mNowTime.Year, mNowTime.Month);
		this.mStartDay = startDay;
		this.mAtlasPath = atlasPath;
		this.mInvalidDayPic = invalidDayPic;
		this.mValidDayPic = validDayPic;
		this.mTodayPic = todayPic;
		if(null != selectEffectPrefab)
		{
			selectEffectGO = Instantiate(selectEffectPrefab) as GameObject;
			NGUITools.AddGO2Parent(this.gameObject, selectEffectGO);
		}
		this.clickDel = del;
		
		DrawCalendar();
	}
	
	public void AddGOOnDay(int dayOfMonth, GameObject go)
	{
		RemoveGOOnDay(dayOfMonth);
		NGUITools.AddGO2Parent(this.addedGO, go);
		Vector2 pos = GetPosOfDay(dayOfMonth);
		// The centre of the cell uses a negative y because rows run down from the top-left pivot;
		// e.g. column 2, row 1 with 100×80 cells lands at (250, -120).
		go.transform.localPosition = new Vector3((pos.x + 0.5f) * mWidth, (-pos.y - 0.5f) * mHeight, -1f);
		goOnDay.Add(dayOfMonth, go);
	}
	
	public void RemoveGOOnDay(int dayOfMonth)
	{
		if(goOnDay.ContainsKey(dayOfMonth))
		{
			if(goOnDay[dayOfMonth] != null)
			{
				Destroy(goOnDay[dayOfMonth]);
			}
			goOnDay.Remove(dayOfMonth);
		}
	}

	private void DrawCalendar()
	{
		// UI units per screen pixel; e.g. a 960-unit-wide UI camera on a 1920-pixel screen gives
		// 0.5.
		scrXRatio = uiCameraScreenRect.width / Screen.width;
		scrYRatio = uiCameraScreenRect.height / Screen.height;

		
		#region 画星期标签
		
		List<UILabel> weekDayList = new List<UILabel>();
		// 画星期标签
		for(int i = 0; i < 7; i++)
		{
			GameObject goWeekDayLabel = new GameObject("DayOfWeek_" + (i + 1));
			UILabel l = goWeekDayLabel.AddComponent<UILabel>();
			l.font = ResourceLoader.GetFont(Consts.FontPath + Consts.FT_Arial);
			l.pivot = UIWidget.Pivot.Center;
			goWeekDayLabel.transform.parent = this.transform;
			goWeekDayLabel.transform.localScale = new Vector3(WeekDayFontSize, WeekDayFontSize, 1f);
			// Header labels are centred at y = HeadLineHeight/2, which is positive, so they sit
			// above the downward-growing grid.
			Vector2 gridPos = new Vector2(((float)i + 0.5f) * mWidth, HeadLineHeight / 2);
			goWeekDayLabel.transform.localPosition = new Vector3(gridPos.x, gridPos.y, -1f);
			weekDayList.Add(l);
		}
		
		// 设置星期标签文字和颜色
		for(int i = 0; i < weekDayList.Count; i++)
		{
			// Column i shows weekday (i + start) mod 7; e.g. with Monday (1) as start, column 6
			// gives 7 % 7 = 0, Sunday.
			int dayIndex = ((int)i + 7 + (int)this.mStartDay) % 7;
			DayOfWeek day = (DayOfWeek)dayIndex;
            string key = DayOfWeekString[day];
            LanguageManager.Instance.SetSpriteTextWithStringId(weekDayList[i], key);
			
			if(day == DayOfWeek.Sunday || day == DayOfWeek.Saturday)
			{
				weekDayList[i].color = SundayAndSaturdayColor;
			}
			else
			{
				weekDayList[i].color = OtherDayColor;
			}
			
		}
		
		#endregion
		
        #region 画点击区域
        BoxCollider bc = this.gameObject.AddComponent<BoxCollider>();
        // The collider is centred on the grid middle (negative y) and spans all 42 cells; the
        // header row is not covered.
        bc.center = new Vector3((float)mWidth * 7 / 2, -(float)mHeight * 6 / 2, 1f);
        bc.size = new Vector3((float)mWidth * 7, (float)mHeight * 6, 1f);
		
        // UIButtonMessage calls OnClickCalendar on this object when the collider is clicked.
        UIButtonMessage btnMsg = this.gameObject.AddComponent<UIButtonMessage>();
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickCalendar";

		GameObject bgDays = new GameObject("BG");
		bgDays.transform.parent = this.transform;
		bgDays.transform.localPosition = new Vector3(0f, 0f, -1f);
		bgDays.transform.localScale = new Vector3(1, 1, 1);
		UITiledSpriteWithArray tsBGDays = bgDays.AddComponent<UITiledSpriteWithArray>();
		tsBGDays.pivot = UIWidget.Pivot.TopLeft;
		tsBGDays.atlas = ResourceLoader.GetAtlas(mAtlasPath);
		tsBGDays.spriteName = mInvalidDayPic;
		tsBGDays.depth = 0;
		// Scaling by the cell size lets AddPoint take cell coordinates; depth 0 keeps this
		// background under valid days (1) and the today marker (2).
		bgDays.transform.localScale = new Vector3(mWidth, mHeight, 1);
		// All 42 cells get the invalid-day sprite; the month's own cells are overdrawn by the
		// valid-day layer below.
		for(int i = 0; i < 6; i++)
		{
			for(int j = 0; j < 7; j++)
			{
				tsBGDays.AddPoint(new Vector2(j, i));
			}
		}
		
		GameObject validDays = new GameObject("ValidDays");
		validDays.transform.parent = this.transform;
		validDays.transform.localPosition = new Vector3(0f, 0f, -1f);
		validDays.transform.localScale = new Vector3(1, 1, 1);
		UITiledSpriteWithArray tsValidDays = validDays.AddComponent<UITiledSpriteWithArray>();
		tsValidDays.pivot = UIWidget.Pivot.TopLeft;
		tsValidDays.atlas = ResourceLoader.GetAtlas(mAtlasPath);
		tsValidDays.spriteName = mValidDayPic;
		tsValidDays.depth = 1;
		validDays.transform.localScale = new Vector3(mWidth, mHeight, 1);
		for(int i = 0; i < daysInMonth; i++)
		{
			tsValidDays.AddPoint(GetPosOfDay(i + 1));
			// The today marker is placed at the top-left corner of its cell, sized pixel-perfect
			// rather than to the cell.
			if(i == mNowTime.Day - 1)
			{
				// 添加今日标志
				GameObject goToday = new GameObject("Today");
				goToday.transform.parent = this.transform;
				goToday.transform.localScale = new Vector3(1, 1, 1);
				UISprite spToday = goToday.AddComponent<UISprite>();
				spToday.pivot = UIWidget.Pivot.TopLeft;
				spToday.atlas = ResourceLoader.GetAtlas(mAtlasPath);
				spToday.spriteName = mTodayPic;
				spToday.MakePixelPerfect();
				spToday.depth = 2;
				spToday.color = TodayColor;
				Vector2 todayPos = GetPosOfDay(mNowTime.Day);
				goToday.transform.localPosition = new Vector3(todayPos.x * mWidth, -todayPos.y * mHeight, -1f);
			}
			
			GameObject day = new GameObject("Day_" + (i + 1));
			UILabel dayL = day.AddComponent<UILabel>();
			dayL.font = ResourceLoader.GetFont(Consts.FontPath + Consts.FT_Arial);
			dayL.text = "" + (i + 1);
			dayL.pivot = UIWidget.Pivot.Center;
			dayL.color = new Color(130f/255f, 0f, 0f);;
			day.transform.parent = this.transform;
			day.transform.localScale = new Vector3(30, 30, 1);
			Vector2 gridPos = GetPosOfDay(i + 1);
			gridPos.x = (gridPos.x + 0.5f) * mWidth;
			gridPos.y = -(gridPos.y + 0.5f) * mHeight;
			day.transform.localPosition = new Vector3(gridPos.x, gridPos.y, -1f);
		}
		
		// Added per-day objects get their own UIPanel at z = -2, in front of the labels and
		// sprites at -1.
		addedGO = new GameObject("AddedGO");
		UIPanel panel = addedGO.AddComponent<UIPanel>();
		addedGO.transform.parent = this.transform;
		addedGO.transform.localPosition = new Vector3(0, 0, -2f);
		addedGO.transform.localScale = new Vector3(1f, 1f, 1f);
		
		// The selection effect starts on today's cell.
		SetSelectEffectToDay(this.mNowTime.Day);
		#endregion
	}

	private void OnClickCalendar()
	{
		Vector3 hit = GetNowClickCalendarPos(Input.mousePosition);
		// Inside the grid hit.y is negative, and the int cast truncates toward zero; e.g. hit
		// (250, -130) with 100×80 cells gives gridX 2 and gridY -1, which is row 1.
		int gridX = (int)(hit.x / mWidth);
		int gridY = (int)(hit.y / mHeight);
		int day = GetDayByPos(new Vector2(gridX, -gridY));
		// Leading and trailing cells map to numbers outside 1..daysInMonth and are ignored.
		if(day < 1 || day > daysInMonth)
		{
			return;
		}
		
		#region 修改选中框效果的位置到选中的日
		if(null != selectEffectGO)
		{
			if(!selectEffectGO.active)
			{
				selectEffectGO.SetActive(true);
			}
			// gridY is zero or negative here, so (gridY - 0.5) * height is the cell centre,
			// matching SetSelectEffectToDay's (-row - 0.5) * height.
			selectEffectGO.transform.localPosition = new Vector3((gridX + 0.5f) * mWidth,
			                                                     (gridY - 0.5f) * mHeight,
			                                                     -1f);
		}
		#endregion
		
		if(null != this.clickDel)
		{
			this.clickDel(day);
		}
	}
	
	private Vector3 GetNowClickCalendarPos(Vector3 screenPos)
	{
		// Scales pixels to UI units, moves the origin to the screen centre, then subtracts the
		// calendar's localPosition; this treats that position as an offset from screen centre.
		Vector3 nowPos = new Vector3(screenPos.x * scrXRatio, screenPos.y * scrYRatio, 0);
		Vector3 offSet = new Vector3(uiCameraScreenRect.width / 2, uiCameraScreenRect.height / 2, 0);
		return nowPos - offSet - this.transform.localPosition;
	}

	private void SetSelectEffectToDay(int dayOfMonth)
	{
		if(null != selectEffectGO)
		{
			if(!selectEffectGO.active)
			{
				selectEffectGO.SetActive(true);
			}
			Vector2 pos = GetPosOfDay(dayOfMonth);
			selectEffectGO.transform.localPosition = new Vector3((pos.x + 0.5f) * mWidth,
			                                                     (-pos.y - 0.5f) * mHeight,
			                                                     -1f);
		}
	}
	
	/// <summary>
	/// Example: with a month starting Wednesday (3) and a Sunday start column, firstDayPos is 3,
	/// and day 5 (a Sunday) gives x 0 and y = (4 + 3) / 7 = 1.
	/// </summary>
	private Vector2 GetPosOfDay(int dayInMonth)
	{
		// A day outside 1..daysInMonth makes the DateTime constructor throw
		// ArgumentOutOfRangeException.
		DateTime date = new DateTime(mNowTime.Year, mNowTime.Month, dayInMonth);
		DayOfWeek day = date.DayOfWeek;
		
		int xPos = (int)day - (int)mStartDay;
		xPos = xPos < 0 ? xPos + 7 : xPos;
		
		int firstDayPos = (int)dayInWeekForFirstDay - (int)mStartDay;
		firstDayPos = firstDayPos < 0 ? firstDayPos + 7 : firstDayPos;
		
		int yPos = ((int)(dayInMonth - 1) + firstDayPos) / 7;
		
		return new Vector2(xPos, yPos);
	}

	private int GetDayByPos(Vector2 pos)
	{
		int firstDayPos = (int)dayInWeekForFirstDay - (int)mStartDay;
		firstDayPos = firstDayPos < 0 ? firstDayPos + 7 : firstDayPos;
		// This inverts GetPosOfDay: row*7 + column - firstDayPos + 1; e.g. row 1, column 0 with
		// firstDayPos 3 gives 5.
		int day = (int)pos.y * 7 + (int)pos.x - firstDayPos + 1;
		
		return day;
	}
}
