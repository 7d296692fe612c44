/*
 * Game-specific extension methods: button wiring with a click sound and a punch animation, scroll
 * tweens, slide and flip tweens that block input behind a timed mask, red-dot and lock badges
 * built as named child images, arithmetic on LogicSer.Attribute records and their "id#value"
 * strings, item and guild ranking scores, star colors, and socket error handling. Two pieces of
 * static state are shared across calls: the first local position recorded for each transform by
 * the move animation, and the sound object under each root whose AudioSources every button reuses.
 * SortGuildPerson ranks by GuildPoint, and ReadItemCnf routes config strings through the id-based
 * Add.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 游戏特定扩展函数
/// </summary>
public static class Extend
{
	/// <summary>
	/// 判断是否是装备
	/// </summary>
	public static bool IsEquip(this LogicSer.Item e)
	{
		// Item types numbered 0 to 15 count as equipment, so type 16 returns false.
		if ((int)e.ItemType <= 15)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// 添加一个按钮时间
	/// </summary>
	/// <param name="obj">按钮所附加到的物体</param>
	/// <param name="action">点击事件</param>
	/// <param name="needAnimation">是否需要按钮动画</param>
	public static void ButtonEvent(this GameObject obj, Action action, bool needAnimation = true)
	{
		AddBtnEvent(obj, action, needAnimation);
	}

	/// <summary>
	/// 添加一个按钮事件
	/// </summary>
	/// <param name="needAnimation">执行动画</param>
	public static void Btn(this Transform obj, Action action, bool needAnimation = true)
	{
		AddBtnEvent(obj, action, needAnimation);
	}

	public static void AddBtnEvent(Transform btnTans, Action event_, bool needAnimation = true)
	{
		AddBtnEvent(btnTans.gameObject, event_, needAnimation);

	}

	/// <summary>
	/// Punch amount of 0.1 per axis, added to the button's scale while the click tween runs.
	/// </summary>
	static Vector3 clickPunchScale = Vector3.one * 0.1f;

	/// <summary>
	/// Uses the Button already on the object or adds one. A null action disables the button and
	/// returns before any listener is built. Assigning a fresh ButtonClickedEvent to onClick drops
	/// listeners from earlier calls, so calling this again on the same object replaces the handler.
	/// </summary>
	static void AddBtnEvent(GameObject btnTans, Action event_, bool needAnimation)
	{
		Button.ButtonClickedEvent clickEvent = new Button.ButtonClickedEvent();
		var btn = btnTans.GetComponent<Button>();
		if (btn == null)
		{
			btn = btnTans.AddComponent<Button>();
		}
		if (event_ == null)
		{
			btn.enabled = false;
			return;
		}
		else
		{
			btn.enabled = true;
		}
		clickEvent.AddListener(() =>
		{
			// The scale is captured at click time so the punch tween can be undone exactly once it
			// finishes.
			var scacle = btn.transform.localScale;
			var canvasTrans = btn.transform.root;
			// One sound holder per scene root is created on demand and shared by all buttons under
			// that root.
			var soundObj = canvasTrans.transform.Find("BtnClickSoundObj");
			if (soundObj == null)
			{
				soundObj = new GameObject("BtnClickSoundObj", typeof(RectTransform)).transform;
				soundObj.SetParent(canvasTrans.transform);
			}
			var sources = soundObj.GetComponents<AudioSource>();
			AudioSource source = null;
			// An idle AudioSource is reused; if every source is still playing, another is added,
			// so rapid clicks overlap instead of cutting each other off.
			foreach (var v in sources)
			{
				if (!v.isPlaying)
				{
					source = v;
					break;
				}
			}
			if (source == null)
			{
				source = soundObj.gameObject.AddComponent<AudioSource>();
				source.clip = ResourcesLoader.Load<AudioClip>("etc_p/click");
				source.playOnAwake = false;
			}
			source.Play();
			if (needAnimation)
			{
				// The button stays disabled during the 0.05 s punch (50 / 1000), so further clicks
				// are ignored, and the action runs only after the scale is restored.
				btn.enabled = false;
				btn.transform.DOPunchScale(clickPunchScale, 50 / 1000f, 10
				).OnComplete(() =>
					{
						btn.transform.localScale = scacle;
						btn.enabled = true;
						event_();
					}
				);
			}
			else
			{
				event_();
			}
		});
		btn.onClick = clickEvent;
	}

	public static Tweener ScrollToY(this ScrollRect rect, float endVal, float duration)
	{
		// The argument is flipped so that 0 means the top: endVal 0.25 tweens the vertical
		// normalized position to 0.75.
		return rect.DOVerticalNormalizedPos(1 - endVal, duration);
	}

	public static Tweener ScrollToX(this ScrollRect rect, float endVal, float duration)
	{
		return rect.DOHorizontalNormalizedPos(endVal, duration);
	}

	/// <summary>
	/// Holds the first local position seen for each transform as its resting place; entries stay
	/// for later calls, so a panel moved elsewhere afterwards still returns to that first position.
	/// </summary>
	static Dictionary<Transform, Vector3> animationPositionCache = new Dictionary<Transform, Vector3>(10);

	public static void UIAnimation_Move(this Transform transform, float timeLong = 1f, bool fade = false, Action end = null)
	{
		Vector3 p = default;
		if (animationPositionCache.ContainsKey(transform))
		{
			p = animationPositionCache[transform];
		}
		else
		{
			animationPositionCache[transform] = transform.localPosition;
			p = transform.localPosition;
		}
		if (fade)
		{
			// Hiding slides one screen height downward (resting y 0 at a 1080 screen gives a
			// target y of -1080) and then snaps back to the resting position, so the next show
			// starts from the right place.
			Vector2 v = new Vector2(p.x, p.y - Screen.height);
			var mask = TipsManager.GetInstance();
			// Input is masked for 2 s, and the mask ends when the tween completes.
			var node = mask.Mask(2f);
			transform.DOLocalMove(v, timeLong).SetEase(Ease.InOutExpo).OnComplete(() =>
			{
				transform.localPosition = p;
				node.EndMask();
				if (end != null)
				{
					end();
				}
			});
		}
		else
		{
			// Showing places the panel one screen height above its resting position and eases it
			// down into place.
			transform.localPosition = new Vector2(p.x, p.y + Screen.height);
			var mask = TipsManager.GetInstance();
			var node = mask.Mask(2f);
			transform.DOLocalMove(p, timeLong).SetEase(Ease.InOutExpo).OnComplete(() =>
			{
				transform.localPosition = p;
				node.EndMask();
				if (end != null)
				{
					end();
				}
			});
		}
	}

	/// <summary>
	/// A 90° turn about Y leaves a UI panel edge-on; hiding turns to it and showing turns back from
	/// it to zero.
	/// </summary>
	static readonly Quaternion fadeRotate = Quaternion.Euler(new Vector3(0f, 90f, 0f));
	static readonly Quaternion initRotate = Quaternion.Euler(Vector3.zero);

	public static void UIAnimation_Rotate(this Transform transform, float timeLong = 1f, bool fade = false, Action end = null)
	{
		if (fade)
		{
			transform.rotation = initRotate;
			var mask = TipsManager.GetInstance();
			var node = mask.Mask(2f);
			transform.DOLocalRotateQuaternion(fadeRotate, timeLong).SetEase(Ease.InOutExpo).OnComplete(() =>
			{
				transform.rotation = fadeRotate;
				node.EndMask();
				if (end != null)
				{
					end();
				}
			});
		}
		else
		{
			transform.rotation = fadeRotate;
			var mask = TipsManager.GetInstance();
			var node = mask.Mask(2f);
			transform.DOLocalRotateQuaternion(initRotate, timeLong).SetEase(Ease.InOutExpo).OnComplete(() =>
			{
				transform.rotation = initRotate;
				node.EndMask();
				if (end != null)
				{
					end();
				}
			});
		}
	}

	public static AnimationHelper AddAnimationEvent(this GameObject obj, AnimationClip clips, Action a)
	{
		return AnimationHelper.GetInstance(obj, clips, a);
	}

	static Vector2 redDotSize = new Vector2(25f, 25f);
	/// <summary>
	/// The dot is inset by two thirds of its own size, about 16.67 units per axis.
	/// </summary>
	static Vector2 offsetSize = redDotSize * 2 / 3f;

	static string redDotName = "red dot of this parent";

	public static void SetOnRedDot(this Transform parent, Sprite sp = null)
	{
		// Inactive parents get no dot.
		if (!parent.gameObject.activeSelf)
		{
			return;
		}
		if (sp == null)
		{
			sp = ResourcesLoader.Load<Sprite>("etc_p/red");
		}
		var dot = parent.Find(redDotName);
		// An existing dot is only reactivated and keeps its current sprite; the sp argument
		// matters only when the dot is created.
		if (dot != null)
		{
			dot.gameObject.SetActive(true);
			return;
		}
		GameObject go = new GameObject(redDotName, typeof(Image));
		go.transform.SetParent(parent);
		var rect = parent.GetComponent<RectTransform>();
		// Relative to the parent's pivot this is half the parent's size minus the inset: for a
		// 100×60 parent with a centered pivot, the dot lands at (33.33, 13.33), near the top-right
		// corner.
		go.transform.localPosition = rect.rect.size / 2f - offsetSize;
		go.transform.localScale = Vector3.one;
		go.GetComponent<Image>().sprite = sp;
		go.GetComponent<RectTransform>().sizeDelta = redDotSize;
	}

	public static void SetRedDotOff(this Transform parent)
	{
		var go = parent.Find(redDotName);
		go?.gameObject.SetActive(false);
	}

	static string lockofParentName = "locked Mark of parent";

	public static void SetOnLock(this Transform parent, Sprite sp = null)
	{
		if (sp == null)
		{
			sp = ResourcesLoader.Load<Sprite>("etc_p/locked");
		}
		var dot = parent.Find(lockofParentName);
		// As with the red dot, an existing lock mark is reactivated rather than rebuilt.
		if (dot != null)
		{
			dot.gameObject.SetActive(true);
			return;
		}
		GameObject go = new GameObject(lockofParentName, typeof(Image));
		go.transform.SetParent(parent);
		var trans = go.GetComponent<RectTransform>();
		// The mark sits at the parent's origin at the sprite's native size.
		trans.localPosition = Vector2.zero;
		trans.localScale = Vector3.one;
		Image img = go.GetComponent<Image>();
		img.sprite = sp;
		img.SetNativeSize();
	}

	public static void SetLockOff(this Transform parent)
	{
		var go = parent.Find(lockofParentName);
		go?.gameObject.SetActive(false);
	}

	/// <summary>
	/// Each scaled value is truncated toward zero by the int cast, so Hp 101 at rate 0.5 becomes
	/// 50. DropRate and AtkSpeed keep their values.
	/// </summary>
	public static void Rate(this LogicSer.Attribute attribute, float rate)
	{
		attribute.Hp = (int)(attribute.Hp * rate);
		attribute.Mp = (int)(attribute.Mp * rate);
		attribute.AtkMin = (int)(attribute.AtkMin * rate);
		attribute.AtkMax = (int)(attribute.AtkMax * rate);
		attribute.MagicMin = (int)(attribute.MagicMin * rate);
		attribute.MagicMax = (int)(attribute.MagicMax * rate);
		attribute.DaoMin = (int)(attribute.DaoMin * rate);
		attribute.DaoMax = (int)(attribute.DaoMax * rate);
		attribute.DefMin = (int)(attribute.DefMin * rate);
		attribute.DefMax = (int)(attribute.DefMax * rate);
		attribute.MDefMin = (int)(attribute.MDefMin * rate);
		attribute.MDefMax = (int)(attribute.MDefMax * rate);
		attribute.DmgIncr = (int)(attribute.DmgIncr * rate);
		attribute.DmgDesc = (int)(attribute.DmgDesc * rate);
		attribute.CriticalDmg = (int)(attribute.CriticalDmg * rate);
		attribute.Critical = (int)(attribute.Critical * rate);
		attribute.ExpUp = (int)(attribute.ExpUp * rate);
		attribute.Hit = (int)(attribute.Hit * rate);
		attribute.Luck = (int)(attribute.Luck * rate);
		attribute.HpRecover = (int)(attribute.HpRecover * rate);
		attribute.MpRecover = (int)(attribute.MpRecover * rate);
	}

	public static void Add(this LogicSer.Attribute attribute, LogicSer.Attribute add)
	{
		// A null addition leaves the target unchanged.
		if (add == null)
		{
			return;
		}
		attribute.Hp += add.Hp;
		attribute.Mp += add.Mp;

		attribute.AtkMin += add.AtkMin;
		attribute.AtkMax += add.AtkMax;

		attribute.MagicMin += add.MagicMin;
		attribute.MagicMax += add.MagicMax;

		attribute.DaoMin += add.DaoMin;
		attribute.DaoMax += add.DaoMax;

		attribute.DefMin += add.DefMin;
		attribute.DefMax += add.DefMax;

		attribute.MDefMin += add.MDefMin;
		attribute.MDefMax += add.MDefMax;

		attribute.DmgIncr += add.DmgIncr;
		attribute.DmgDesc += add.DmgDesc;
		attribute.CriticalDmg += add.CriticalDmg;
		attribute.Critical += add.Critical;

		attribute.ExpUp += add.ExpUp;
		attribute.DropRate += add.DropRate;
		attribute.AtkSpeed += add.AtkSpeed;

		attribute.Hit += add.Hit;
		attribute.Luck += add.Luck;

		attribute.HpRecover += add.HpRecover;
		attribute.MpRecover += add.MpRecover;

	}

	public static void Add(this LogicSer.Attribute attribute, params LogicSer.Attribute[] adds)
	{
		if (adds == null)
		{
			return;
		}
		for (int i = 0; i < (adds?.Length ?? 0); i++)
		{
			attribute.Add(adds[i]);
		}
	}

	public static void Add(this LogicSer.Attribute t, IEnumerable<string> strings)
	{
		if (strings == null)
		{
			return;
		}
		// Each entry is "id#value"; empty entries and entries that do not split into exactly two
		// parts are skipped. "1#30" adds 30 to Hp, and non-numeric parts make int.Parse throw.
		foreach (var s in strings)
		{
			if (string.IsNullOrEmpty(s))
			{
				continue;
			}
			string[] v = s.Split('#');
			if (v.Length != 2)
			{
				continue;
			}
			Add(t, int.Parse(v[0]), int.Parse(v[1]));
		}
	}

	public static void Add(this LogicSer.Attribute t, params string[] strs)
	{
		int length = strs.Length;
		for (int i = 0; i < length; i++)
		{
			if (string.IsNullOrEmpty(strs[i]))
			{
				continue;
			}

			// Entries here are also "id#value", handled through the id-based Add.
			string[] v = strs[i].Split('#');
			Add(t, int.Parse(v[0]), int.Parse(v[1]));
		}
	}

	/// <summary>
	/// 添加属性
	/// </summary>
	public static void Add(this LogicSer.Attribute t, int id, int val)
	{
		// Maps attribute ids 1 to 23 onto fields; any other id is ignored. The id order differs
		// from the field order in Add(Attribute): 15 is Critical and 16 is CriticalDmg.
		switch (id)
		{
			case 1:
				t.Hp += val; break;
			case 2:
				t.Mp += val; break;
			case 3:
				t.AtkMin += val; break;
			case 4:
				t.AtkMax += val; break;
			case 5:
				t.MagicMin += val; break;
			case 6:
				t.MagicMax += val; break;
			case 7:
				t.DaoMin += val; break;
			case 8:
				t.DaoMax += val; break;
			case 9:
				t.DefMin += val; break;
			case 10:
				t.DefMax += val; break;
			case 11:
				t.MDefMin += val; break;
			case 12:
				t.MDefMax += val; break;
			case 13:
				t.DmgIncr += val; break;
			case 14:
				t.DmgDesc += val; break;
			case 15:
				t.Critical += val; break;
			case 16:
				t.CriticalDmg += val; break;
			case 17:
				t.ExpUp += val; break;
			case 18:
				t.DropRate += val; break;
			case 19:
				t.Hit += val; break;
			case 20:
				t.Luck += val; break;
			case 21:
				t.AtkSpeed += val; break;
			case 22:
				t.HpRecover += val; break;
			case 23:
				t.MpRecover += val; break;
		}
	}

	/// <summary>
	/// 解析属性值
	/// </summary>
	public static (int Key, int Value) SplitAttribute(this string line)
	{
		string[] v = line.Split('#');
		// TryParse leaves 0 for an unparsable part, so "3#abc" yields (3, 0).
		int.TryParse(v[0], out int key);
		int.TryParse(v[1], out int value);
		return (key, value);
	}

	/// <summary>
	/// 读取属性物品属性
	/// </summary>
	public static void ReadItemCnf(this LogicSer.Attribute a, PlanTable.Item cnf)
	{
		// The ten min/max fields are overwritten from config, then cnf.Property is added on top
		// through an Add overload.
		a.AtkMin = cnf.Dc;
		a.AtkMax = cnf.Dc2;
		a.MagicMin = cnf.Mc;
		a.MagicMax = cnf.Mc2;
		a.DaoMin = cnf.Sc;
		a.DaoMax = cnf.Sc2;
		a.MDefMin = cnf.Mac;
		a.MDefMax = cnf.Mac2;
		a.DefMin = cnf.Ac;
		a.DefMax = cnf.Ac2;
		a.Add(cnf.Property);
	}

	/// <summary>
	/// 物品分数
	/// </summary>
	public static int ItemPoint(this LogicSer.Item item)
	{
		if (item == null)
		{
			return 0;
		}
		if (!item.IsEquip())
		{
			// Non-equipment scores by id alone.
			return item.ItemId;
		}
		// Equipment sorts by type, then id, then star: type 3, id 12, star 4 gives 150000 + 1200 +
		// 4 = 151204.
		return (int)item.ItemType * 50000 + item.Star + item.ItemId * 100;
	}

	public static int BattleCnt(this LogicSer.Attribute a)
	{
		// Each min value weighs 3 and each max value 2, so AtkMin 10 and AtkMax 20 add 70.
		// Critical weighs 50, CriticalDmg 30, and DmgIncr, DmgDesc and Luck 20 each.
		return a.Hp + a.Mp
			   + (a.AtkMin * 3 + a.AtkMax * 2)
			   + (a.MagicMin * 3 + a.MagicMax * 2)
			   + (a.DaoMin * 3 + a.DaoMax * 2)
			   + (a.DefMin * 3 + a.DefMax * 2)
			   + (a.MDefMin * 3 + a.MDefMax * 2)
			   + (a.Critical * 50 + a.CriticalDmg * 30)
			   + (a.DmgDesc * 20 + a.DmgIncr * 20)
			   + (a.Luck * 20);
	}

	public static void SortGuildPerson(List<LogicSer.GuildPerson> list)
	{
		// Bubble sort in descending GuildPoint order with a full set of passes. The strict
		// comparison leaves equal scores in their original order.
		for (int i = 0; i < list.Count; i++)
		{
			for (int j = 0; j < list.Count - 1; j++)
			{
				if (list[j].GuildPoint() < list[j + 1].GuildPoint())
				{
					//exchange value
					(list[j + 1], list[j]) = (list[j], list[j + 1]);
				}
			}
		}
	}

	/// <summary>
	/// Star levels 0 to 5; any other key makes the dictionary indexer throw KeyNotFoundException.
	/// These colors must stay in step with RankColorText.
	/// </summary>
	static Dictionary<int, Color> RankColor = new Dictionary<int, Color>()
	{
		{0,UtilsExtend.HexToColor("FBFFFE")},
		{1,UtilsExtend.HexToColor("4EFF0D")},
		{2,UtilsExtend.HexToColor("00BDFF")},
		{3,UtilsExtend.HexToColor("BD12E0")},
		{4,UtilsExtend.HexToColor("EF0C2D")},
		{5,UtilsExtend.HexToColor("FFA300")}
	};

	public static Color StarColor(this int star)
	{
		return RankColor[star];
	}

	static Dictionary<int, string> RankColorText = new Dictionary<int, string>()
	{
		{0,"#FBFFFE"},
		{1,"#4EFF0D"},
		{2,"#00BDFF"},
		{3,"#BD12E0"},
		{4,"#EF0C2D"},
		{5,"#FFA300"}
	};

	public static string StarColorText(this int star)
	{
		return RankColorText[star];
	}

	/// <summary>
	/// Guild leaders score 1000 whether or not they are online, deputies 600 online or 500 offline,
	/// officers 200 or 100, and online members 50.
	/// </summary>
	public static int GuildPoint(this LogicSer.GuildPerson person)
	{
		if (person.TypeOfPerson == LogicSer.GuildPersonType.GuilderPlus)
		{
			return 1000;
		}
		if (person.TypeOfPerson == LogicSer.GuildPersonType.GuilderFu)
		{
			if (person.Online)
			{
				return 600;
			}
			else
			{
				return 500;
			}
		}

		if (person.TypeOfPerson == LogicSer.GuildPersonType.Officer)
		{
			if (person.Online)
			{
				return 200;
			}
			else
			{
				return 100;
			}
		}

		//普通会员
		if (person.Online)
		{
			return 50;
		}
		else
		{
			// Offline ordinary members score the negated LastOnlineTime, so a value of 300 gives
			// -300 and a larger value sorts lower.
			return -(int)person.LastOnlineTime;
		}
	}

	/// <summary>
	/// 注册网络消息错误事件
	/// </summary>
	/// <param name="needConfirm">是否需要确认后重连，否则自动重连</param>
	public static void RegisterErrorMsg(this SocketTcp net, Action reconnectCall = null, bool needConfirm = true)
	{
		// Captured by the disconnect handler so that only one reconnect dialog is shown at a time;
		// it resets when the user chooses to reconnect.
		bool show = false;
		net.OnDisconnected(() =>
		{
			if (needConfirm)
			{
				if (!show)
				{
					show = true;
					TipsManager.GetInstance().Confirm("链接断开，是否重新链接", () =>
					{
						show = false;
						try
						{
							net.Reconnect(reconnectCall);
						}
						catch (Exception ex)
						{
							// If reconnecting throws, the error is shown and the application quits
							// once the alert is dismissed.
							TipsManager.GetInstance().Alert($"连接失败，请重新登录\n{ex}", () => { Application.Quit(); });
						}
					}, () =>
					{
						Application.Quit();
					});
				}
			}
			else
			{
				// Automatic mode shows a 5 s loading tip, then after 5000 ms ends it, reconnects
				// and runs reconnectCall.
				var node = TipsManager.GetInstance().Loading("正在重连...", 5f);
				UIManager.NewTask(5000, () =>
				{
					node.EndMask();
					net.Reconnect(() =>
					{
						if (reconnectCall != null)
						{
							reconnectCall();
						}
					});
				});
			}
		});
		net.RegistFunc(CommonProtocol.MsgIdCommonProtocol.MsgIdErrorInfo, (CommonProtocol.ErrorCode res) =>
	   {
		   // The pending call for this RpcCode is released before the error level is handled, so
		   // callers waiting on it are never left blocked.
		   net.InvokeWaitingEvent(res.RpcCode, true);

		   // Level 1 shows a fly-out tip, 2 an alert, 3 closes the connection and asks whether to
		   // reconnect or quit, and 4 quits after an alert. Other levels only release the waiting
		   // call.
		   switch (res.Level)
		   {
			   case 1:
				   {
					   ExtentOfTips.Fly(res.Info.ColorText("red"));
					   break;
				   }
			   case 2:
				   {
					   ExtentOfTips.Alert(res.Info.ColorText("red"), null);
					   break;
				   }
			   case 3:
				   {
					   net.CloseAll();
					   TipsManager.GetInstance().Confirm(res.Info, () =>
					   {
						   net.Reconnect(null);
					   }, () =>
					   {
						   Application.Quit();
					   }
						);
					   break;
				   }
			   case 4:
				   {
					   TipsManager.GetInstance().Alert(res.Info, () => { Application.Quit(); });
					   break;
				   }
			}
		});
	}
}
