/*
 * Supplies one scene's fixed data to the BasePlace machinery by overriding its getters: day-time,
 * health-cut and rain number arrays, a scene sound, a camera colour, buildable ids, trap and
 * animal zones, catch chances, and task tables that map a Wuping, BuildThing or TaskType to a
 * string array. No logic runs here; almost every getter either returns a field built once at
 * construction or builds a new collection on each call. Field-backed getters hand out the same
 * instance every time, so a caller that edits one changes it for all later callers of this object.
 * Getters that build a collection give each caller its own copy. The only outside state read is
 * the audio collection on GameController.gameController.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// No constructor or Unity message is declared, so all state comes from the field initialisers
/// below. They run in declaration order when an instance is created.
/// </summary>
public class Place6 : BasePlace
{
	/// <summary>
	/// The two-argument Vector3 constructor leaves z at 0, so this is (744, 19, 0). GetPeoplePos
	/// returns it by value, so callers cannot change the stored position through the result.
	/// </summary>
	private Vector3 peoplePos = new Vector3(744f, 19f);

	/// <summary>
	/// Ten entries: the same five values in the same order, twice. Duplicates are real list items,
	/// so Count is 10 and baoxiangLevel2right sits at indexes 0 and 5; removing one copy leaves the
	/// other.
	/// </summary>
	private List<Wuping> baoxiangList = new List<Wuping>
	{
		Wuping.baoxiangLevel2right,
		Wuping.baoxiangLevel3left,
		Wuping.baoxiangLevel4left,
		Wuping.baoxiangLevel5downpath,
		Wuping.baoxiangLevel5left,
		Wuping.baoxiangLevel2right,
		Wuping.baoxiangLevel3left,
		Wuping.baoxiangLevel4left,
		Wuping.baoxiangLevel5downpath,
		Wuping.baoxiangLevel5left
	};

	/// <summary>
	/// Fourteen keys, each with the single string "shi", and every key here is also a key of
	/// taskCanCook. A repeated key in any dictionary initialiser in this class throws
	/// ArgumentException when the instance is built, so new keys must be unique.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanGet = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.banya,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.shitou,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.putaoTree,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.juetreeApple,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.mogucao,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.xuanfenggao,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.chaodaotree,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.pinetree,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.shigao,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.douzi,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.xiangrikui,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.shitoutree,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.zhizitree,
			new string[]
			{
				"shi"
			}
		},
		{
			Wuping.caigua,
			new string[]
			{
				"shi"
			}
		}
	};

	/// <summary>
	/// Value lengths differ per key: duizhou 1, YaoGan 2, dunzi 3, yingdi 1. Repeated "mu" strings
	/// are separate elements, so anything that counts elements sees 3 for dunzi.
	/// </summary>
	private Dictionary<BuildThing, string[]> taskCanBuild = new Dictionary<BuildThing, string[]>
	{
		{
			BuildThing.duizhou,
			new string[]
			{
				"shi"
			}
		},
		{
			BuildThing.YaoGan,
			new string[]
			{
				"mu",
				"mu"
			}
		},
		{
			BuildThing.dunzi,
			new string[]
			{
				"mu",
				"mu",
				"mu"
			}
		},
		{
			BuildThing.yingdi,
			new string[]
			{
				"solider"
			}
		}
	};

	/// <summary>
	/// Twelve task types, and only repeatBuild carries two strings. Strings recur across keys:
	/// "shouweibing" serves both checkStoneWall and shouweibingSilent, and "p2" serves repeatBuild,
	/// guangyunLook and guangyunStay.
	/// </summary>
	private Dictionary<TaskType, string[]> otherTasks = new Dictionary<TaskType, string[]>
	{
		{
			TaskType.eatBall,
			new string[]
			{
				"merChat"
			}
		},
		{
			TaskType.checkStoneWall,
			new string[]
			{
				"shouweibing"
			}
		},
		{
			TaskType.readSign,
			new string[]
			{
				"armer"
			}
		},
		{
			TaskType.repeatBuild,
			new string[]
			{
				"p2",
				"yunring"
			}
		},
		{
			TaskType.guangyunLook,
			new string[]
			{
				"p2"
			}
		},
		{
			TaskType.guangyunStay,
			new string[]
			{
				"p2"
			}
		},
		{
			TaskType.suipianRead,
			new string[]
			{
				"fuchou"
			}
		},
		{
			TaskType.shouweibingSilent,
			new string[]
			{
				"shouweibing"
			}
		},
		{
			TaskType.armerSilent,
			new string[]
			{
				"armer"
			}
		},
		{
			TaskType.funvSilent,
			new string[]
			{
				"funv"
			}
		},
		{
			TaskType.fuchouSilent,
			new string[]
			{
				"fuchou"
			}
		},
		{
			TaskType.eatBalling,
			new string[]
			{
				"merChat"
			}
		}
	};

	/// <summary>
	/// Twenty-five keys, and every value starts with "huo". The second string is "soup" for banya
	/// only, "fry" for binggan, mabinggan and zizicoin, and "kao" for the other 21.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanCook = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.banya,
			new string[]
			{
				"huo",
				"soup"
			}
		},
		{
			Wuping.shitou,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.guopi,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.putaoTree,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.juetreeApple,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.binggan,
			new string[]
			{
				"huo",
				"fry"
			}
		},
		{
			Wuping.mabinggan,
			new string[]
			{
				"huo",
				"fry"
			}
		},
		{
			Wuping.mogucao,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.xuanfenggao,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.chaodaotree,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.pinetree,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.shigao,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.douzi,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.xiangrikui,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.shitoutree,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.zhizitree,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.caigua,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.yumi,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.haimian,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.putao,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.juemoguo,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.douya,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.toufu,
			new string[]
			{
				"huo",
				"kao"
			}
		},
		{
			Wuping.zizicoin,
			new string[]
			{
				"huo",
				"fry"
			}
		},
		{
			Wuping.mushroom,
			new string[]
			{
				"huo",
				"kao"
			}
		}
	};

	/// <summary>
	/// Twenty-three keys, all mapped to {"Eat"}. Seventeen of them are the keys built in
	/// ListPlantsSeedCome. The six that are not are banyaSoup, guopikao, juetreePinggao,
	/// xuanfenggaokao, xiangrikuikao and haimianKao.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanEat = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.banyaSoup,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.shikao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.guopikao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.putaokao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.juetreePinggao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.mogucaokao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.xuanfenggaokao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.chaodaokao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.pinetreekao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.shigaokao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.douzikao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.xiangrikuikao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.shitoutreekao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.zhizitreekao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.caiguakao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.yumiKao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.haimianKao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.juemoguoKao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.douyaKao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.toufuKao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.zizicoinFry,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.mushroomKao,
			new string[]
			{
				"Eat"
			}
		},
		{
			Wuping.shitouFry,
			new string[]
			{
				"Eat"
			}
		}
	};

	/// <summary>
	/// Four keys with one string each. wugui also appears in taskCanToolZhuchaCatch with the same
	/// "tur". tanyu appears in taskCanToolGongCatch too, but there with "bird" rather than "fish".
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanToolStoneCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.obj1,
			new string[]
			{
				"bird"
			}
		},
		{
			Wuping.tanyu,
			new string[]
			{
				"fish"
			}
		},
		{
			Wuping.tazi,
			new string[]
			{
				"animal"
			}
		},
		{
			Wuping.wugui,
			new string[]
			{
				"tur"
			}
		}
	};

	private Dictionary<Wuping, string[]> taskCanToolZhuchaCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.wugui,
			new string[]
			{
				"tur"
			}
		}
	};

	private Dictionary<Wuping, string[]> taskCanToolBaozhuCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.baozhu,
			new string[]
			{
				"baozhu"
			}
		}
	};

	private Dictionary<Wuping, string[]> taskCanToolGongCatch = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.tanyu,
			new string[]
			{
				"bird"
			}
		}
	};

	/// <summary>
	/// Empty but not null, so ListTaskCanToolTrapCatch gives callers a dictionary they can iterate
	/// or query without a null check. ContainsKey is false for every Wuping.
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanTrapCatch = new Dictionary<Wuping, string[]>();

	/// <summary>
	/// bangtou carries three "mu" and zhouzi seven, while zhangqiu carries the single string
	/// "fight".
	/// </summary>
	private Dictionary<Wuping, string[]> taskCanFight = new Dictionary<Wuping, string[]>
	{
		{
			Wuping.bangtou,
			new string[]
			{
				"mu",
				"mu",
				"mu"
			}
		},
		{
			Wuping.zhouzi,
			new string[]
			{
				"mu",
				"mu",
				"mu",
				"mu",
				"mu",
				"mu",
				"mu"
			}
		},
		{
			Wuping.zhangqiu,
			new string[]
			{
				"fight"
			}
		}
	};

	/// <summary>
	/// Holds four wugui variants. ListCouldFindWupings returns this same list instance.
	/// </summary>
	private List<Wuping> couldFindWhereWuping = new List<Wuping>
	{
		Wuping.wugui,
		Wuping.wuguiBottom,
		Wuping.wuguiRight,
		Wuping.wuguiBottomright
	};

	/// <summary>
	/// Nothing in this class assigns it, so it keeps its default null and ListBirdPoints returns
	/// null.
	/// </summary>
	private Dictionary<float, Vector3[]> birdPoints;

	/// <summary>
	/// Builds a new eleven-element array on each call, so a caller may modify its copy without
	/// affecting later calls. Only the first element differs from Place7: 3.8 here, 8 there.
	/// </summary>
	public override float[] GetDayTimeValue()
	{
		return new float[]
		{
			3.8f,
			0.86f,
			0f,
			1f,
			0f,
			0.8f,
			1.5f,
			1.5f,
			0f,
			0.3f,
			0.3f
		};
	}

	/// <summary>
	/// Each call returns a fresh two-element array {12, 4}.
	/// </summary>
	public override float[] GetHeathCutValue()
	{
		return new float[]
		{
			12f,
			4f
		};
	}

	/// <summary>
	/// Each call returns a fresh three-element array; Place7 returns the same three values.
	/// </summary>
	public override float[] GetRainPropity()
	{
		return new float[]
		{
			0.8f,
			0.9f,
			15f
		};
	}

	public override string GetSceneSound()
	{
		// Reads the clip at index 6 of the shared GameController.gameController.audios and returns
		// its name, so the result follows whichever clip occupies that slot. The collection needs
		// at least seven entries and a non-null element at index 6, otherwise the index or the
		// .name access throws.
		return GameController.gameController.audios[6].name;
	}

	public override Color GetCameraColor()
	{
		// Unity's three-argument Color constructor sets alpha to 1, so this is opaque white.
		return new Color(1f, 1f, 1f);
	}

	public override List<int> ListObjCanBuild()
	{
		// A new list per call with 29 ids: 3, 4, 8 through 21, 23, and 25 through 36. The values 5
		// to 7, 22 and 24 are absent.
		return new List<int>
		{
			3,
			4,
			8,
			9,
			10,
			11,
			12,
			13,
			14,
			15,
			16,
			17,
			18,
			19,
			20,
			21,
			23,
			25,
			26,
			27,
			28,
			29,
			30,
			31,
			32,
			33,
			34,
			35,
			36
		};
	}

	/// <summary>
	/// Each of the three trap kinds gets {"track", "2"}, and each key here is also a key of
	/// ListTrap2Wuping.
	/// </summary>
	public override Dictionary<BuildThing, string[]> ListTrapZone()
	{
		return new Dictionary<BuildThing, string[]>
		{
			{
				BuildThing.trap1,
				new string[]
				{
					"track",
					"2"
				}
			},
			{
				BuildThing.zhuchapit,
				new string[]
				{
					"track",
					"2"
				}
			},
			{
				BuildThing.trapShipkalshan,
				new string[]
				{
					"track",
					"2"
				}
			}
		};
	}

	/// <summary>
	/// tailymouse lists "1" and "2", monster1 only "2". Besides "track", "2" is therefore the one
	/// string both animals share with every trap zone from ListTrapZone.
	/// </summary>
	public override Dictionary<Wuping, string[]> ListAnimalZone()
	{
		return new Dictionary<Wuping, string[]>
		{
			{
				Wuping.tailymouse,
				new string[]
				{
					"track",
					"1",
					"2"
				}
			},
			{
				Wuping.monster1,
				new string[]
				{
					"track",
					"2"
				}
			}
		};
	}

	/// <summary>
	/// trap1 maps to both animals, while zhuchapit and trapShipkalshan map to one each. Every
	/// Wuping listed here has an entry in ListTrapWupingCatchProbability; for trap1 the lookups
	/// give tailymouse 0.9 and monster1 0.8.
	/// </summary>
	public override Dictionary<BuildThing, Wuping[]> ListTrap2Wuping()
	{
		return new Dictionary<BuildThing, Wuping[]>
		{
			{
				BuildThing.trap1,
				new Wuping[]
				{
					Wuping.tailymouse,
					Wuping.monster1
				}
			},
			{
				BuildThing.zhuchapit,
				new Wuping[]
				{
					Wuping.monster1
				}
			},
			{
				BuildThing.trapShipkalshan,
				new Wuping[]
				{
					Wuping.tailymouse
				}
			}
		};
	}

	/// <summary>
	/// Ten entries, ranging from 0.35 (juetreeApple) to 0.9 (tailymouse). Apart from tailymouse and
	/// monster1, the other eight keys appear in no ListTrap2Wuping array here. The dictionary is
	/// built afresh per call, so a caller's edits do not persist.
	/// </summary>
	public override Dictionary<Wuping, float> ListTrapWupingCatchProbability()
	{
		return new Dictionary<Wuping, float>
		{
			{
				Wuping.tailymouse,
				0.9f
			},
			{
				Wuping.monster1,
				0.8f
			},
			{
				Wuping.putaoTree,
				0.65f
			},
			{
				Wuping.cat,
				0.6f
			},
			{
				Wuping.yumi,
				0.65f
			},
			{
				Wuping.ziziTree,
				0.7f
			},
			{
				Wuping.shitoutree,
				0.65f
			},
			{
				Wuping.juetreeApple,
				0.35f
			},
			{
				Wuping.shigao,
				0.6f
			},
			{
				Wuping.mogucao,
				0.55f
			}
		};
	}

	/// <summary>
	/// This and the List/Get methods that follow return the field instances themselves, not copies.
	/// Adding or removing entries through a returned collection changes what every later call on
	/// this object sees.
	/// </summary>
	public override List<Wuping> ListCouldFindWupings()
	{
		return this.couldFindWhereWuping;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanGet()
	{
		return this.taskCanGet;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanCook()
	{
		return this.taskCanCook;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanEat()
	{
		return this.taskCanEat;
	}

	public override Dictionary<BuildThing, string[]> ListTaskCanBuild()
	{
		return this.taskCanBuild;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolStoneCatch()
	{
		return this.taskCanToolStoneCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolZhuchaCatch()
	{
		return this.taskCanToolZhuchaCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolBaozhuCatch()
	{
		return this.taskCanToolBaozhuCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolGongCatch()
	{
		return this.taskCanToolGongCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanToolTrapCatch()
	{
		return this.taskCanTrapCatch;
	}

	public override Dictionary<Wuping, string[]> ListTaskCanFight()
	{
		return this.taskCanFight;
	}

	public override Dictionary<TaskType, string[]> ListOtherTasks()
	{
		return this.otherTasks;
	}

	public override List<Wuping> ListBaoxiangWupings()
	{
		return this.baoxiangList;
	}

	public override Vector3 GetPeoplePos()
	{
		return this.peoplePos;
	}

	public override Dictionary<float, Vector3[]> ListBirdPoints()
	{
		return this.birdPoints;
	}

	public override string[] ListNewObjDatas()
	{
		// Builds a 59-element string array per call from integer literals. Repeated values stay as
		// separate elements, so a tally of equal strings gives 2 for "22047", 4 for "44047" and 4
		// for "71046". int.ToString() formats with the current culture, so the six negative
		// entries use that culture's negative sign.
		return new string[]
		{
			0.ToString(),
			2.ToString(),
			4.ToString(),
			6.ToString(),
			7.ToString(),
			8.ToString(),
			9.ToString(),
			10.ToString(),
			13.ToString(),
			14.ToString(),
			16.ToString(),
			17.ToString(),
			18.ToString(),
			19.ToString(),
			20.ToString(),
			28.ToString(),
			34.ToString(),
			35.ToString(),
			47.ToString(),
			20047.ToString(),
			22047.ToString(),
			22047.ToString(),
			44047.ToString(),
			44047.ToString(),
			44047.ToString(),
			44047.ToString(),
			51047.ToString(),
			51047.ToString(),
			51047.ToString(),
			51047.ToString(),
			58047.ToString(),
			58047.ToString(),
			58047.ToString(),
			62047.ToString(),
			64047.ToString(),
			64047.ToString(),
			64047.ToString(),
			66047.ToString(),
			66047.ToString(),
			66047.ToString(),
			72047.ToString(),
			13046.ToString(),
			13046.ToString(),
			39046.ToString(),
			39046.ToString(),
			39046.ToString(),
			51046.ToString(),
			51046.ToString(),
			51046.ToString(),
			71046.ToString(),
			71046.ToString(),
			71046.ToString(),
			71046.ToString(),
			(-2).ToString(),
			(-3).ToString(),
			(-4).ToString(),
			(-5).ToString(),
			(-8).ToString(),
			(-9).ToString()
		};
	}

	public override Dictionary<Wuping, Dictionary<Wuping, float>> ListPlantsSeedCome()
	{
		// The outer dictionary is new on each call, but all 17 keys share the one inherited
		// plainPlantsSeedCome instance. A change to that inner dictionary made through any key
		// shows under every key and in later calls. Each key is also a taskCanEat key.
		return new Dictionary<Wuping, Dictionary<Wuping, float>>
		{
			{
				Wuping.shikao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.yumiKao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.shitoutreekao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.zizicoinFry,
				this.plainPlantsSeedCome
			},
			{
				Wuping.toufuKao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.douzikao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.mushroomKao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.douyaKao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.mogucaokao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.zhizitreekao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.juemoguoKao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.shigaokao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.shitouFry,
				this.plainPlantsSeedCome
			},
			{
				Wuping.pinetreekao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.putaokao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.caiguakao,
				this.plainPlantsSeedCome
			},
			{
				Wuping.chaodaokao,
				this.plainPlantsSeedCome
			}
		};
	}

	public override Dictionary<int, Wuping> ListCanFishingThings()
	{
		// A fresh single-entry dictionary in which key 0 maps to Wuping.fish. Any other int is
		// absent, so an indexer lookup with it throws KeyNotFoundException.
		return new Dictionary<int, Wuping>
		{
			{
				0,
				Wuping.fish
			}
		};
	}
}
