/*
 * Round-trips generated messages through Proto.Marshal and Proto.Unmarshal. A nested AccountInfo
 * with lists, an int-keyed map, enums and sub-messages must marshal again to the same bytes, and
 * unset fields must add nothing to the encoding.
 */
using System.Collections.Generic;
using LogicSer;
using Serializer;
using Xunit;

public class ProtocolTests
{
    /// <summary>
    /// Mixes set and empty strings, two items of different types, a map entry and nested
    /// attributes, and leaves HeroData and SkillList unset.
    /// </summary>
    static AccountInfo SampleAccount()
    {
        return new AccountInfo
        {
            UUID = 8800000001L,
            Level = 35,
            Name = "勇士",
            SdkName = "",
            ServerName = "一区",
            GuildName = "",
            Package = new Package
            {
                PackageSize = 60,
                Items = new List<Item>
                {
                    new Item
                    {
                        ItemUUID = 7L, ItemId = 1001, Count = 1, ItemType = EquipType.ItemTypeWEAPON, Star = 4,
                        AttributeSuper = new LogicSer.Attribute { AtkMax = 12 },
                    },
                    new Item { ItemUUID = 8L, ItemId = 3001, Count = 25, ItemType = EquipType.ItemTypeDRUG },
                },
            },
            SevenDayTaked = new List<int> { 1, 3 },
            RoleAttribute = new LogicSer.Attribute { Hp = 100, Luck = 2 },
            RedStoneIndexMap = new Dictionary<int, Item> { { 2, new Item { ItemId = 5002, Count = 2 } } },
            Zhanling = new ZhanLing { ZhanlingLevel = 3, ZhanlingNormalTake = new List<int> { 1, 2 } },
        };
    }

    [Fact]
    public void NestedMessageComesBackEqual()
    {
        var sent = SampleAccount();
        byte[] bytes = Proto.Marshal(sent);

        AccountInfo back = null;
        // back starts as null; Unmarshal creates the message through ref.
        Proto.Unmarshal(bytes, ref back);

        // Marshalling the decoded message again to identical bytes covers every field at once; the
        // asserts below then spot-check a few values.
        Assert.Equal(bytes, Proto.Marshal(back));
        Assert.Equal("勇士", back.Name);
        Assert.Equal(12, back.Package.Items[0].AttributeSuper.AtkMax);
        Assert.Equal(EquipType.ItemTypeDRUG, back.Package.Items[1].ItemType);
        Assert.Equal(2, back.RedStoneIndexMap[2].Count);
        Assert.Equal(new List<int> { 1, 2 }, back.Zhanling.ZhanlingNormalTake);
        // An unset sub-message decodes as null, while an unset list decodes as an empty list.
        Assert.Null(back.HeroData);
        Assert.Empty(back.SkillList);
    }

    [Fact]
    public void EmptyFieldsAreLeftOut()
    {
        // A default message is just its flags (one bit per field); a message without fields is
        // empty; one field set adds just that field.
        int flagBytes = (10 + 7) / 8;
        // (10 + 7) / 8 rounds ten one-bit flags up to 2 bytes, and that is all a default Item
        // encodes to.
        Assert.Equal(flagBytes, Proto.Marshal(new Item()).Length);
        Assert.Empty(Proto.Marshal(new ReqEnterGame()));
        // Setting Count alone adds 8 bytes, so 2 + 8 = 10.
        Assert.Equal(flagBytes + 8, Proto.Marshal(new Item { Count = 5 }).Length);

        Item back = null;
        Proto.Unmarshal(Proto.Marshal(new Item { Count = 5 }), ref back);
        Assert.Equal(5, back.Count);
        // Fields that were not sent stay null after decoding.
        Assert.Null(back.AttributeSuper);
    }
}
