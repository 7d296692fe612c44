/*
 * Defines request bodies, reply bodies and the records nested inside them. Every class follows one
 * pattern: Serialize writes fields in a fixed order, Deserialize reads them back in exactly that
 * order, and Detect passes one flag per field in the same order, true when the field is 0, false,
 * "", null or an empty collection. Records such as Achievement, DailyTaskData and EquipCollection
 * reach the wire through WriteStruct, the struct-list calls or keyed maps inside the reply
 * classes. Classes with no fields write and read nothing, so such a message carries no body at
 * all.
 */
using System;
using System.Collections.Generic;
using Serializer;
namespace LogicSer
{
	public class Achievement : ISerializable
	{
		/// <summary>
		/// Holds AchievementVal records; it is sent nested inside ResAchievementData through
		/// WriteStruct.
		/// </summary>
		public List<AchievementVal> List = new List<AchievementVal>();
		/// <summary>
		/// TakedList is a plain int list written after List; a fresh instance has both lists empty,
		/// so Detect passes true, true.
		/// </summary>
		public List<int> TakedList = new List<int>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStructList<AchievementVal>(List);
			writer.WriteInt32List(TakedList);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			List = reader.ReadStructList<AchievementVal>();
			TakedList = reader.ReadInt32List();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(List == null || List.Count == 0);
			writer.Detect(TakedList == null || TakedList.Count == 0);
		}
	}
	public class AchievementVal : ISerializable
	{
		public int Type;
		public String Val;
		public long Count;

		public void Serialize(BinaryWriter writer)
		{
			// Type, Val and Count must keep this order in all three methods; Count is read as a
			// long, so moving it would misalign every field read after it.
			writer.WriteInt32(Type);
			writer.WriteString(Val);
			writer.WriteInt64(Count);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Type = reader.ReadInt32();
			Val = reader.ReadString();
			Count = reader.ReadInt64();
		}
		
		/// <summary>
		/// Example: Type 3, Val "" and Count 0 give Detect flags false, true, true.
		/// </summary>
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Type == 0);
			writer.Detect(Val == "");
			writer.Detect(Count == 0L);
		}
	}
	/// <summary>
	/// One task entry, used for both lists in ResDailyTaskList, so a field added here shows up in
	/// daily and weekly entries alike.
	/// </summary>
	public class DailyTaskData : ISerializable
	{
		public int CnfId;
		public long Cnt;
		public bool Take;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(CnfId);
			writer.WriteInt64(Cnt);
			writer.WriteBool(Take);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			CnfId = reader.ReadInt32();
			Cnt = reader.ReadInt64();
			Take = reader.ReadBool();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(CnfId == 0);
			writer.Detect(Cnt == 0L);
			writer.Detect(Take == false);
		}
	}
	public class EquipCollection : ISerializable
	{
		public int CnfId;
		/// <summary>
		/// A string-keyed map of Item written by WriteStringStruct; the record is sent both as the
		/// value type of ResEquipCollectionInfo's int-keyed map and on its own inside
		/// ResPutEquipOn.
		/// </summary>
		public Dictionary<String, Item> ItemNameList = new Dictionary<String, Item>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(CnfId);
			writer.WriteStringStruct<Item>(ItemNameList);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			CnfId = reader.ReadInt32();
			ItemNameList = reader.ReadStringStruct<Item>();
		}
		
		/// <summary>
		/// Example: CnfId 2 with an empty map gives Detect flags false, true.
		/// </summary>
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(CnfId == 0);
			writer.Detect(ItemNameList == null || ItemNameList.Count == 0);
		}
	}
	/// <summary>
	/// All three methods are empty, so the body holds no bytes and Detect passes no flags;
	/// ResAchievementData is the reply that carries fields.
	/// </summary>
	public class ReqAchievementData : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Both this request and ResBuyGameLiCai are empty, so the exchange carries no fields either
	/// way.
	/// </summary>
	public class ReqBuyGameLiCai : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty like ResBuyRongYaoZhanLing; nothing is written, read or flagged.
	/// </summary>
	public class ReqBuyRongYaoZhanLing : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// The reply ResBuyShopItem has its own RealCnt int rather than echoing Count back.
	/// </summary>
	public class ReqBuyShopItem : ISerializable
	{
		public int CnfId;
		public int Count;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(CnfId);
			writer.WriteInt32(Count);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			CnfId = reader.ReadInt32();
			Count = reader.ReadInt32();
		}
		
		/// <summary>
		/// Example: CnfId 101 and Count 0 give Detect flags false, true.
		/// </summary>
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(CnfId == 0);
			writer.Detect(Count == 0);
		}
	}
	/// <summary>
	/// Empty request; its reply ResDailyTaskList holds the two task lists and WeekLeft.
	/// </summary>
	public class ReqDailyTaskList : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty request; ResEquipCollectionInfo answers with the int-keyed collection map,
	/// TotalAttribute and Point.
	/// </summary>
	public class ReqEquipCollectionInfo : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// ItemUid goes out as a long before the int CnfId; ResPutEquipOn answers with a single
	/// EquipCollection in NewCnf rather than a whole map.
	/// </summary>
	public class ReqPutEquipOn : ISerializable
	{
		public long ItemUid;
		public int CnfId;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt64(ItemUid);
			writer.WriteInt32(CnfId);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			ItemUid = reader.ReadInt64();
			CnfId = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(ItemUid == 0L);
			writer.Detect(CnfId == 0);
		}
	}
	/// <summary>
	/// Line is the only field; Detect flags it only when it equals the empty string, and
	/// ResSendGameLineNotice is empty.
	/// </summary>
	public class ReqSendGameLineNotice : ISerializable
	{
		public String Line;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteString(Line);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Line = reader.ReadString();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Line == "");
		}
	}
	/// <summary>
	/// Day is sent as an int and a Day of 0 is flagged; the reply ResSevenDayRewardTake carries
	/// nothing.
	/// </summary>
	public class ReqSevenDayRewardTake : ISerializable
	{
		public int Day;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(Day);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Day = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Day == 0);
		}
	}
	/// <summary>
	/// Empty request; ResShopData answers with two int-to-int maps.
	/// </summary>
	public class ReqShopData : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty request; ResSignDay answers with SignDay and an Item list.
	/// </summary>
	public class ReqSignDay : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// GId is the only field; the reply returns just an Attribute in TotalAttribute.
	/// </summary>
	public class ReqTakeAchievementReward : ISerializable
	{
		public int GId;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(GId);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			GId = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(GId == 0);
		}
	}
	public class ReqTakeDailyTaskReward : ISerializable
	{
		public int CnfId;
		public int TypeOfTask;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(CnfId);
			writer.WriteInt32(TypeOfTask);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			CnfId = reader.ReadInt32();
			TypeOfTask = reader.ReadInt32();
		}
		
		/// <summary>
		/// Example: CnfId 12 and TypeOfTask 2 are written as 12 then 2, and Detect passes false,
		/// false.
		/// </summary>
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(CnfId == 0);
			writer.Detect(TypeOfTask == 0);
		}
	}
	/// <summary>
	/// CnfId is the only field; ResTakeGameLiCaiReward is empty.
	/// </summary>
	public class ReqTakeGameLiCaiReward : ISerializable
	{
		public int CnfId;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(CnfId);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			CnfId = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(CnfId == 0);
		}
	}
	/// <summary>
	/// Empty both ways, matching ResTakeWLFiveStageReward.
	/// </summary>
	public class ReqTakeWLFiveStageReward : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Super is written as a bool before the int Level; example: Super false and Level 5 give
	/// Detect flags true, false.
	/// </summary>
	public class ReqTakeZhanLingReward : ISerializable
	{
		public bool Super;
		public int Level;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteBool(Super);
			writer.WriteInt32(Level);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Super = reader.ReadBool();
			Level = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Super == false);
			writer.Detect(Level == 0);
		}
	}
	/// <summary>
	/// Empty request; ResTianGuanBattle answers with four fields.
	/// </summary>
	public class ReqTianGuanBattle : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty request; ResTujianData answers with two string-keyed maps and TotalAttribute.
	/// </summary>
	public class ReqTujianData : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// MonName is a string; Detect flags it only when it is exactly the empty string.
	/// </summary>
	public class ReqTujianRewardTake : ISerializable
	{
		public String MonName;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteString(MonName);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			MonName = reader.ReadString();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(MonName == "");
		}
	}
	/// <summary>
	/// Empty request, matched by the equally empty ResWatchAd.
	/// </summary>
	public class ReqWatchAd : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty request; nothing is written or read.
	/// </summary>
	public class ReqWoLongBattleEnter : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Tp is the only field; a Tp of 0 is flagged as default.
	/// </summary>
	public class ReqWoLongBattleUp : ISerializable
	{
		public int Tp;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(Tp);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Tp = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Tp == 0);
		}
	}
	/// <summary>
	/// Empty request; nothing is written or read.
	/// </summary>
	public class ReqYaoTaBattleEnter : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty request with no reply fields shown alongside it.
	/// </summary>
	public class ReqYaoTaResetTower : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Data then TotalAttribute, each written through WriteStruct; Detect checks only whether they
	/// are null, not whether their own fields are at default.
	/// </summary>
	public class ResAchievementData : ISerializable
	{
		public Achievement Data;
		public Attribute TotalAttribute;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStruct<Achievement>(Data);
			writer.WriteStruct<Attribute>(TotalAttribute);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Data = reader.ReadStruct<Achievement>();
			TotalAttribute = reader.ReadStruct<Attribute>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Data == null);
			writer.Detect(TotalAttribute == null);
		}
	}
	/// <summary>
	/// Empty reply to the empty ReqBuyGameLiCai.
	/// </summary>
	public class ResBuyGameLiCai : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty reply to the empty ReqBuyRongYaoZhanLing.
	/// </summary>
	public class ResBuyRongYaoZhanLing : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// RealCnt is sent alone; Detect flags it when it is 0.
	/// </summary>
	public class ResBuyShopItem : ISerializable
	{
		public int RealCnt;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(RealCnt);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			RealCnt = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(RealCnt == 0);
		}
	}
	public class ResDailyTaskList : ISerializable
	{
		/// <summary>
		/// Both lists use DailyTaskData and are written daily first, then weekly; swapping the two
		/// reads would put weekly entries into DailyTasks with no error, since the element type is
		/// the same.
		/// </summary>
		public List<DailyTaskData> DailyTasks = new List<DailyTaskData>();
		public List<DailyTaskData> WeeklyTasks = new List<DailyTaskData>();
		public int WeekLeft;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStructList<DailyTaskData>(DailyTasks);
			writer.WriteStructList<DailyTaskData>(WeeklyTasks);
			writer.WriteInt32(WeekLeft);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			DailyTasks = reader.ReadStructList<DailyTaskData>();
			WeeklyTasks = reader.ReadStructList<DailyTaskData>();
			WeekLeft = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			// Example: three daily tasks, no weekly tasks and WeekLeft 2 give Detect flags false,
			// true, false.
			writer.Detect(DailyTasks == null || DailyTasks.Count == 0);
			writer.Detect(WeeklyTasks == null || WeeklyTasks.Count == 0);
			writer.Detect(WeekLeft == 0);
		}
	}
	public class ResEquipCollectionInfo : ISerializable
	{
		/// <summary>
		/// Each int-keyed EquipCollection carries its own string-keyed Item map, so this map nests
		/// two levels deep on the wire.
		/// </summary>
		public Dictionary<int, EquipCollection> CollectionInfo = new Dictionary<int, EquipCollection>();
		public Attribute TotalAttribute;
		public int Point;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32Struct<EquipCollection>(CollectionInfo);
			writer.WriteStruct<Attribute>(TotalAttribute);
			writer.WriteInt32(Point);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			CollectionInfo = reader.ReadInt32Struct<EquipCollection>();
			TotalAttribute = reader.ReadStruct<Attribute>();
			Point = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(CollectionInfo == null || CollectionInfo.Count == 0);
			writer.Detect(TotalAttribute == null);
			writer.Detect(Point == 0);
		}
	}
	/// <summary>
	/// Ends with the same TotalAttribute then Point as ResEquipCollectionInfo, but with one
	/// EquipCollection in place of the map.
	/// </summary>
	public class ResPutEquipOn : ISerializable
	{
		public EquipCollection NewCnf;
		public Attribute TotalAttribute;
		public int Point;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStruct<EquipCollection>(NewCnf);
			writer.WriteStruct<Attribute>(TotalAttribute);
			writer.WriteInt32(Point);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			NewCnf = reader.ReadStruct<EquipCollection>();
			TotalAttribute = reader.ReadStruct<Attribute>();
			Point = reader.ReadInt32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(NewCnf == null);
			writer.Detect(TotalAttribute == null);
			writer.Detect(Point == 0);
		}
	}
	/// <summary>
	/// Empty reply; nothing is written or read.
	/// </summary>
	public class ResSendGameLineNotice : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty reply to ReqSevenDayRewardTake.
	/// </summary>
	public class ResSevenDayRewardTake : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	public class ResShopData : ISerializable
	{
		/// <summary>
		/// Daily and Forever are both int-to-int maps written back to back; swapping the reads
		/// would silently exchange their contents, since they share a type.
		/// </summary>
		public Dictionary<int, int> Daily = new Dictionary<int, int>();
		public Dictionary<int, int> Forever = new Dictionary<int, int>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32Int32(Daily);
			writer.WriteInt32Int32(Forever);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			Daily = reader.ReadInt32Int32();
			Forever = reader.ReadInt32Int32();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(Daily == null || Daily.Count == 0);
			writer.Detect(Forever == null || Forever.Count == 0);
		}
	}
	/// <summary>
	/// SignDay comes before the Item list; example: SignDay 3 with two items gives Detect flags
	/// false, false.
	/// </summary>
	public class ResSignDay : ISerializable
	{
		public int SignDay;
		public List<Item> List = new List<Item>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteInt32(SignDay);
			writer.WriteStructList<Item>(List);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			SignDay = reader.ReadInt32();
			List = reader.ReadStructList<Item>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(SignDay == 0);
			writer.Detect(List == null || List.Count == 0);
		}
	}
	/// <summary>
	/// Only TotalAttribute is returned, flagged when null.
	/// </summary>
	public class ResTakeAchievementReward : ISerializable
	{
		public Attribute TotalAttribute;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStruct<Attribute>(TotalAttribute);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			TotalAttribute = reader.ReadStruct<Attribute>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(TotalAttribute == null);
		}
	}
	/// <summary>
	/// Empty reply to ReqTakeDailyTaskReward.
	/// </summary>
	public class ResTakeDailyTaskReward : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty reply to ReqTakeGameLiCaiReward.
	/// </summary>
	public class ResTakeGameLiCaiReward : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	public class ResTakeWLFiveStageReward : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	/// <summary>
	/// Empty reply to ReqTakeZhanLingReward, even though the request carries Super and Level.
	/// </summary>
	public class ResTakeZhanLingReward : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
	public class ResTianGuanBattle : ISerializable
	{
		/// <summary>
		/// Wire order is the FastBattleData list, CostMills as a long, Succeed, then the Item list;
		/// Deserialize must follow it exactly.
		/// </summary>
		public List<FastBattleData> List = new List<FastBattleData>();
		public long CostMills;
		public bool Succeed;
		public List<Item> Items = new List<Item>();

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStructList<FastBattleData>(List);
			writer.WriteInt64(CostMills);
			writer.WriteBool(Succeed);
			writer.WriteStructList<Item>(Items);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			List = reader.ReadStructList<FastBattleData>();
			CostMills = reader.ReadInt64();
			Succeed = reader.ReadBool();
			Items = reader.ReadStructList<Item>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(List == null || List.Count == 0);
			writer.Detect(CostMills == 0L);
			// Example: a failed run with two entries, CostMills 1500 and no items gives Detect
			// flags false, false, true, true.
			writer.Detect(Succeed == false);
			writer.Detect(Items == null || Items.Count == 0);
		}
	}
	public class ResTujianData : ISerializable
	{
		/// <summary>
		/// KillMap and TakeList are string-to-int maps in that order, followed by TotalAttribute;
		/// since both maps share a type, swapping their reads would exchange their contents with no
		/// error.
		/// </summary>
		public Dictionary<String, int> KillMap = new Dictionary<String, int>();
		public Dictionary<String, int> TakeList = new Dictionary<String, int>();
		public Attribute TotalAttribute;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStringInt32(KillMap);
			writer.WriteStringInt32(TakeList);
			writer.WriteStruct<Attribute>(TotalAttribute);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			KillMap = reader.ReadStringInt32();
			TakeList = reader.ReadStringInt32();
			TotalAttribute = reader.ReadStruct<Attribute>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(KillMap == null || KillMap.Count == 0);
			writer.Detect(TakeList == null || TakeList.Count == 0);
			writer.Detect(TotalAttribute == null);
		}
	}
	/// <summary>
	/// Same single-field form as ResTakeAchievementReward: just TotalAttribute, flagged only when
	/// null.
	/// </summary>
	public class ResTujianRewardTake : ISerializable
	{
		public Attribute TotalAttribute;

		public void Serialize(BinaryWriter writer)
		{
			writer.WriteStruct<Attribute>(TotalAttribute);
		}
		
		public void Deserialize(BinaryReader reader)
		{
			TotalAttribute = reader.ReadStruct<Attribute>();
		}
		
		public void Detect(BinaryWriter writer)
		{
			writer.Detect(TotalAttribute == null);
		}
	}
	/// <summary>
	/// Empty reply matching the empty ReqWatchAd; nothing is written or read.
	/// </summary>
	public class ResWatchAd : ISerializable
	{

		public void Serialize(BinaryWriter writer)
		{
		}
		
		public void Deserialize(BinaryReader reader)
		{
		}
		
		public void Detect(BinaryWriter writer)
		{
		}
	}
}
