using UnityEngine;
using System;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// Loads badge flags from PlayerPrefs into statics once per scene at Start. Self is set in Awake so
/// other scripts can reach it in their own Start.
/// </summary>
[System.Serializable]
public class badger : MonoBehaviour
{
	
	//этот скрипт на объекте перса(man)
	//Управляет Badge-фильтрами
	//Составляем список выбранных фильтров для каждого забега
	//Реагирует на всякого рода badges
	
	[NonSerialized]
	public static badger Self;
	
		//Список используемых фильтров за игру
	public string badgeusedstring;
	public string badgeusingstring;
	
	//Переменные, которые показывают используется ли бонус или нет
		//bshield - щит, balche - алкаш, bslowmo - замедление(sem), brocket - ракета, benergy75 - энергия +75
		//bextralife - expensive metal detector, bhardcore - live hard
		//benergycap50 - энергия +50, benergyregen50 - регенерация +50, benergy25 - только 25% бонусов
		//bbadcap - минус капель, bgoodcap - плюс капель, jestercap - и то и то, capcap - ни то, ни то
		//bstackingtime - minutes of stacking, bbadstack - no more badge stacking, livehard - live hard
		[NonSerialized]
		public static int bshield;
		[NonSerialized]
		public static int balche;
		[NonSerialized]
		public static int bslowmo;
		[NonSerialized]
		public static int brocket;
		[NonSerialized]
		public static int benergy75;
		[NonSerialized]
		public static int bextralife;
		[NonSerialized]
		public static int bhardcore;
		[NonSerialized]
		public static int benergycap50;
		[NonSerialized]
		public static int benergyregen50;
		[NonSerialized]
		public static int benergy25;
		[NonSerialized]
		public static int bbadcap;
		[NonSerialized]
		public static int bgoodcap;
		[NonSerialized]
		public static bool jestercap;
		[NonSerialized]
		public static int bstackingtime;
		[NonSerialized]
		public static bool livehard;
		[NonSerialized]
		public static bool capcap;
		[NonSerialized]
		public static int bmushroom;
		[NonSerialized]
		public static int bbadstack;
		[NonSerialized]
		public static bool brea;
		
	[NonSerialized]
	public static Array badgepause = new Array();
	[NonSerialized]
	public static Array badgeused = new Array();
	[NonSerialized]
	public static Array badgeusing = new Array();
	[NonSerialized]
	public static Array badgesave = new Array();
	
	public Transform Coin;
	public Transform FXCoin;
	
	public virtual void Awake ()
    {
        Self = this;
    }
	
	public virtual void Start ()
	{
		//Массив badgeused обнуляет
		badgeused.Clear();
		badgeusing.Clear();
		badgesave.Clear();
		badgepause.Clear();
		// 
		brea = false;
		jestercap = false;
		capcap = false;
		livehard = false;
		
		// Missing keys read as 0.
		bmushroom = PlayerPrefs.GetInt("bM");
		
		//Грузим состояния badge-ов из PlayerPrefs во внутренние переменные
			//плюшки
		bshield = PlayerPrefs.GetInt("bgS");
		balche = PlayerPrefs.GetInt("bgA");
		bslowmo = PlayerPrefs.GetInt("bgSM");
		brocket = PlayerPrefs.GetInt("bgR");
		benergy75 = PlayerPrefs.GetInt("bgE");
		bextralife = PlayerPrefs.GetInt("bL");
		
			//минусы
		bhardcore = PlayerPrefs.GetInt("bH");
		benergycap50 = PlayerPrefs.GetInt("bEC");
		benergyregen50 = PlayerPrefs.GetInt("bER");
		benergy25 = PlayerPrefs.GetInt("bEB");
		bbadcap = PlayerPrefs.GetInt("bBC");
		bgoodcap = PlayerPrefs.GetInt("bGC");
		
		//Остальные бэджи
		bbadstack = PlayerPrefs.GetInt("bBS");
		bstackingtime = PlayerPrefs.GetInt("bST");
		
		
		//Загружаем строку бэджей из PlayerPrefs
		badgeusedstring = PlayerPrefs.GetString("UB");
		
		//Разбиваем строку разделителем "," на массив
		badgeused = ( Array ) badgeusedstring.Split( new char[]{"," [0]});
		
		//определяется последний выбранный комплект бэджей, загружается string badeusingstring
		badgeusingstring = PlayerPrefs.GetString("Badges");
		// если комплект не выбран
		if (badgeusingstring == string.Empty)
			// записать без бэджей
			badgeusingstring = "15,15,15";
		// разделить на массив
		badgeusing = ( Array ) badgeusingstring.Split( new char[]{"," [0]});

			// скопировать массив бэджей
		for (int i = 0;  i < badgeusing.length; i++)
			badgesave.Push(badgeusing[i]);
		
		// если бэджей меньше трёх
		if (badgesave.length < 3)
			// дополнить пустыми
			for (int j = badgesave.length; j < 3; j++)
				badgesave.Push("15");
		
		// int.Parse throws FormatException on any non-numeric entry, including an empty piece such
		// as in "1,,2".
		if (badgeusingstring != "15,15,15")
		{
			for (int i = 0;  i < badgeusing.length; i++)
			{
				// badgespause наполняется данными из массива badgeusing
				badgepause.Push(int.Parse(((string) badgeusing[i])));	
			}
		}
		
		// These six flags map -1 to 0. The others keep -1, which the checks below treat as off
		// because they test ==1 or <1.
		if (bextralife == -1)
			bextralife = 0;
	
		if (benergy75 == -1)
			benergy75 = 0;
	
		if (benergyregen50 == -1)
			benergyregen50 = 0;
	
		if (benergycap50 == -1)
			benergycap50 = 0;
	
		if (benergy25 == -1)
			benergy25 = 0;
	
		if (bhardcore == -1)
			bhardcore = 0;
		

			//Если активны обе кепки на капли,
			//то включить jestercap
		if (bbadcap == 1 && bgoodcap == 1)
			jestercap = true;
		//Если обе кепки неактивны
		if (bbadcap != 1 && bgoodcap != 1)
			// активировать кепку
			capcap = true;
		
		//если хардкор и дополнительные жизни активны
		if (bhardcore == 1 && bextralife == 1)
			// включить live hard
			livehard = true;
	
			//если ни один бонус не активен
		if (bshield < 1 && balche < 1 && bslowmo < 1 && brocket < 1)
			brea = true;

	}
	}
