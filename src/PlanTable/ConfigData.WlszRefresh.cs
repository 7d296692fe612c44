/*
 * Builds a fixed table of fifty WlszRefresh records, keyed by the integers 1 through 50, and
 * registers it in the shared classDataMap under the name "WlszRefresh". Each record holds three
 * string lists, MonDot, Dropped and Dropped1, and every entry in them is two integers joined by
 * '#'. No input is read. All values are written literally into a local dictionary, and that
 * dictionary reaches classDataMap only in the final statement. The method must therefore run
 * before anything looks the name up, and classDataMap is the only state outside the method that it
 * touches.
 */
namespace PlanTable
{
    internal partial class ConfigData
    {
        /// <summary>
        /// Takes no arguments and returns nothing; its only lasting effect is the Add at the end.
        /// Inside ConfigData, the method name WlszRefresh and the record type WlszRefresh exist
        /// side by side. In each new expression below the name is looked up as a type, so those
        /// lines build records and do not call this method. classDataMap is reached unqualified, so
        /// it must be a static member in scope here.
        /// </summary>
        public static void WlszRefresh()
        {
            // The capacity of 50 matches the fifty entries added below, so filling the dictionary
            // never makes it grow. The value type is ConfigBase, so a reader must cast an entry
            // back to WlszRefresh to reach MonDot, Dropped and Dropped1.
            var classDatas = new System.Collections.Generic.Dictionary<int, ConfigBase>(50);
            // Each entry is stored through the indexer, which replaces any value already under the
            // same key instead of throwing. A copied block that repeats a key would therefore
            // silently replace the earlier record. The cast matches the dictionary's declared
            // value type.
            classDatas[1] = (ConfigBase)new WlszRefresh()
            {
                // The Id set in each initializer and the dictionary key are written separately,
                // and nothing ties them together. Every entry in the table keeps them equal (key 1
                // holds Id=1, key 50 holds Id=50), so an edit to one must be matched in the other.
                Id=1,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#1",
                    "546#5",
                    "514#1",
                    "546#5",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Dropped in id 1 holds its two entries twice, and List keeps both copies in order, so
            // readers see four items rather than two. An empty Dropped1 is still a list, not null,
            // so it can be iterated without a check. The second Dropped value rises by 2 per id
            // through id 15, as 5+2×(id−1): id 1 gives 546#5, id 2 gives 546#7, and id 15 gives
            // 546#33.
            classDatas[2] = (ConfigBase)new WlszRefresh()
            {
                Id=2,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#1",
                    "228#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#1",
                    "546#7",
                    "514#1",
                    "546#7",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // MonDot for id 3 lists "228#1" twice. Like every list here, it keeps the duplicate,
            // so it has two entries, both the same string. Id 5 repeats the same pair.
            classDatas[3] = (ConfigBase)new WlszRefresh()
            {
                Id=3,
                MonDot=new System.Collections.Generic.List<string>() {
                    "228#1",
                    "228#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#1",
                    "546#9",
                    "514#1",
                    "546#9",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 4 is the first record with three MonDot keys (227, 228 and 229), each with 1
            // after the '#'. From here through id 9, the MonDot list size stays at three.
            classDatas[4] = (ConfigBase)new WlszRefresh()
            {
                Id=4,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#1",
                    "228#1",
                    "229#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#1",
                    "546#11",
                    "514#1",
                    "546#11",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 5 opens the pattern that every multiple of five follows through id 50. Dropped
            // gains a fifth entry, here "516#1", and Dropped1 holds six entries that begin with a
            // 474 value. Every other id has exactly four Dropped entries and an empty Dropped1.
            // The fifth Dropped entry steps 516#1, 516#2 and so on up to 516#6 at id 30, then
            // 517#1 up to 517#4 at id 50.
            classDatas[5] = (ConfigBase)new WlszRefresh()
            {
                Id=5,
                MonDot=new System.Collections.Generic.List<string>() {
                    "228#1",
                    "228#1",
                    "229#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#1",
                    "546#13",
                    "514#1",
                    "546#13",
                    "516#1",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#1",
                    "482#5",
                    "486#3",
                    "546#20",
                    "514#10",
                    "436#1",
                },
            };
            // The repeated first Dropped value changes once every five ids. It is 514#1 for ids 1
            // to 5, 514#2 for 6 to 10, and so on up to 514#5 for 21 to 25. After that the number
            // before the '#' becomes 515, starting again at 515#1 for ids 26 to 30.
            classDatas[6] = (ConfigBase)new WlszRefresh()
            {
                Id=6,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#2",
                    "228#1",
                    "229#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#2",
                    "546#15",
                    "514#2",
                    "546#15",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // From id 6 to id 9, exactly one MonDot value rises by one per id, in turn: 227#2 at
            // id 6, 228#2 at id 7, 229#2 at id 8, then back to 227#3 at id 9.
            classDatas[7] = (ConfigBase)new WlszRefresh()
            {
                Id=7,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#2",
                    "228#2",
                    "229#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#2",
                    "546#17",
                    "514#2",
                    "546#17",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 8 finishes one round of that rotation, with all three of 227, 228 and 229 at 2.
            // Dropped here is 514#2 paired with 546#19, which fits 5+2×(8−1)=19.
            classDatas[8] = (ConfigBase)new WlszRefresh()
            {
                Id=8,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#2",
                    "228#2",
                    "229#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#2",
                    "546#19",
                    "514#2",
                    "546#19",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 9 begins the next round by raising 227 to 3, while 228 and 229 stay at 2. Its
            // Dropped value is 546#21, which is 5+2×8.
            classDatas[9] = (ConfigBase)new WlszRefresh()
            {
                Id=9,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#3",
                    "228#2",
                    "229#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#2",
                    "546#21",
                    "514#2",
                    "546#21",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 10 lists five MonDot entries, two more than id 9. It raises 228 to 3 and adds
            // "234#1" and "238#1", and id 11 does not carry either of those additions. Dropped1
            // here again has six entries, the second milestone set, with 546#50 and 514#15 in
            // place of id 5's 546#20 and 514#10.
            classDatas[10] = (ConfigBase)new WlszRefresh()
            {
                Id=10,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#3",
                    "228#3",
                    "229#2",
                    "234#1",
                    "238#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#2",
                    "546#23",
                    "514#2",
                    "546#23",
                    "516#2",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#2",
                    "482#10",
                    "486#5",
                    "546#50",
                    "514#15",
                    "438#1",
                },
            };
            // Id 11 brings 229 up to 3, so 227 to 229 are all at 3. It adds the key 230 at 1, for
            // four entries. Each id from 11 to 14 adds one new key (230, 231, 232, 233 in turn)
            // while the 227 to 229 rotation goes on.
            classDatas[11] = (ConfigBase)new WlszRefresh()
            {
                Id=11,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#3",
                    "228#3",
                    "229#3",
                    "230#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#3",
                    "546#25",
                    "514#3",
                    "546#25",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 12 raises 227 to 4 and adds "231#1", for five entries. The Dropped pair moved to
            // 514#3 at id 11 and keeps it through id 15.
            classDatas[12] = (ConfigBase)new WlszRefresh()
            {
                Id=12,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#4",
                    "228#3",
                    "229#3",
                    "230#1",
                    "231#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#3",
                    "546#27",
                    "514#3",
                    "546#27",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 13 has six MonDot entries: 228 rises to 4 and "232#1" is added. The second
            // Dropped value is 546#29, which is 5+2×12.
            classDatas[13] = (ConfigBase)new WlszRefresh()
            {
                Id=13,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#4",
                    "228#4",
                    "229#3",
                    "230#1",
                    "231#1",
                    "232#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#3",
                    "546#29",
                    "514#3",
                    "546#29",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 14 reaches seven MonDot entries, with 229 at 4 and "233#1" added. Ids 15 to 19
            // keep those seven keys and only raise one of 227, 228 or 229 per id.
            classDatas[14] = (ConfigBase)new WlszRefresh()
            {
                Id=14,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#4",
                    "228#4",
                    "229#4",
                    "230#1",
                    "231#1",
                    "232#1",
                    "233#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#3",
                    "546#31",
                    "514#3",
                    "546#31",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 15 ends the run of 546 values at 546#33. Its Dropped1 moves from the 482, 486,
            // 546 and 514 keys of ids 5 and 10 to 483, 487, 547 and 515. The fifth Dropped entry
            // is 516#3, the third in its sequence.
            classDatas[15] = (ConfigBase)new WlszRefresh()
            {
                Id=15,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#5",
                    "228#4",
                    "229#4",
                    "230#1",
                    "231#1",
                    "232#1",
                    "233#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#3",
                    "546#33",
                    "514#3",
                    "546#33",
                    "516#3",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#5",
                    "483#5",
                    "487#3",
                    "547#10",
                    "515#10",
                    "441#1",
                },
            };
            // From id 16 the second Dropped value uses 547, starting again low and rising by 2 per
            // id as 2×(id−15). Id 16 gives 547#2, and id 30 gives 547#30. The first Dropped value
            // is 514#4 here, kept through id 20.
            classDatas[16] = (ConfigBase)new WlszRefresh()
            {
                Id=16,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#5",
                    "228#5",
                    "229#4",
                    "230#1",
                    "231#1",
                    "232#1",
                    "233#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#4",
                    "547#2",
                    "514#4",
                    "547#2",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 17 raises 229 to 5, so 227, 228 and 229 all sit at 5. The keys 230 to 233 stay at
            // 1 from id 14 through id 19.
            classDatas[17] = (ConfigBase)new WlszRefresh()
            {
                Id=17,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#5",
                    "228#5",
                    "229#5",
                    "230#1",
                    "231#1",
                    "232#1",
                    "233#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#4",
                    "547#4",
                    "514#4",
                    "547#4",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 18 begins the third round of the rotation by raising 227 to 6. Its Dropped value
            // 547#6 fits 2×(18−15).
            classDatas[18] = (ConfigBase)new WlszRefresh()
            {
                Id=18,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#6",
                    "228#5",
                    "229#5",
                    "230#1",
                    "231#1",
                    "232#1",
                    "233#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#4",
                    "547#6",
                    "514#4",
                    "547#6",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 19 raises 228 to 6. It is the last record whose MonDot includes 227, 228 or 229.
            classDatas[19] = (ConfigBase)new WlszRefresh()
            {
                Id=19,
                MonDot=new System.Collections.Generic.List<string>() {
                    "227#6",
                    "228#6",
                    "229#5",
                    "230#1",
                    "231#1",
                    "232#1",
                    "233#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#4",
                    "547#8",
                    "514#4",
                    "547#8",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 20 lists only the keys 230 to 233, each at 2, plus "240#1", which is five
            // entries. The keys 227 to 229 do not appear again in any later id. Dropped reaches
            // 547#10 with the fifth entry 516#4. Dropped1 pairs 474#7 with 442#1, and its middle
            // values double those of id 15.
            classDatas[20] = (ConfigBase)new WlszRefresh()
            {
                Id=20,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#2",
                    "231#2",
                    "232#2",
                    "233#2",
                    "240#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#4",
                    "547#10",
                    "514#4",
                    "547#10",
                    "516#4",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#7",
                    "483#10",
                    "487#5",
                    "547#20",
                    "515#15",
                    "442#1",
                },
            };
            // Id 21 has four MonDot entries, with 230 raised to 3, and does not keep the "240#1"
            // of id 20. Its first Dropped value is 514#5, shared by ids 21 to 25.
            classDatas[21] = (ConfigBase)new WlszRefresh()
            {
                Id=21,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#3",
                    "231#2",
                    "232#2",
                    "233#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#5",
                    "547#12",
                    "514#5",
                    "547#12",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 22 raises 231 to 3 and adds "234#1". Ids 22 to 25 each add one new key, 234 to
            // 237 in turn, until the list reaches eight entries at id 25.
            classDatas[22] = (ConfigBase)new WlszRefresh()
            {
                Id=22,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#3",
                    "231#3",
                    "232#2",
                    "233#2",
                    "234#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#5",
                    "547#14",
                    "514#5",
                    "547#14",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 23 has six MonDot entries, with 232 at 3 and "235#1" added. Its Dropped value is
            // 547#16, which is 2×(23−15).
            classDatas[23] = (ConfigBase)new WlszRefresh()
            {
                Id=23,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#3",
                    "231#3",
                    "232#3",
                    "233#2",
                    "234#1",
                    "235#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#5",
                    "547#16",
                    "514#5",
                    "547#16",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 24 has seven entries, with 233 at 3 and "236#1" added, so 230 to 233 are all at 3
            // again.
            classDatas[24] = (ConfigBase)new WlszRefresh()
            {
                Id=24,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#3",
                    "231#3",
                    "232#3",
                    "233#3",
                    "234#1",
                    "235#1",
                    "236#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#5",
                    "547#18",
                    "514#5",
                    "547#18",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 25 has eight MonDot entries, with 230 at 4 and "237#1" added, and every id from
            // 26 to 29 keeps those eight keys. It is the last id with 514 in Dropped. Its fifth
            // Dropped entry is 516#5, while Dropped1 holds "516#3" under the same key with a
            // different count.
            classDatas[25] = (ConfigBase)new WlszRefresh()
            {
                Id=25,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#4",
                    "231#3",
                    "232#3",
                    "233#3",
                    "234#1",
                    "235#1",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "514#5",
                    "547#20",
                    "514#5",
                    "547#20",
                    "516#5",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#10",
                    "484#5",
                    "488#3",
                    "548#5",
                    "516#3",
                    "443#1",
                },
            };
            // From id 26 the repeated first Dropped value is 515#1, and it steps once every five
            // ids up to 515#5 for ids 46 to 50. The second value continues the 547 sequence with
            // 547#22.
            classDatas[26] = (ConfigBase)new WlszRefresh()
            {
                Id=26,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#4",
                    "231#4",
                    "232#3",
                    "233#3",
                    "234#1",
                    "235#1",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#1",
                    "547#22",
                    "515#1",
                    "547#22",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 27 raises 232 to 4 and leaves the four keys 234 to 237 at 1. Its Dropped value is
            // 547#24.
            classDatas[27] = (ConfigBase)new WlszRefresh()
            {
                Id=27,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#4",
                    "231#4",
                    "232#4",
                    "233#3",
                    "234#1",
                    "235#1",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#1",
                    "547#24",
                    "515#1",
                    "547#24",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 28 raises 233 to 4, so 230 to 233 are all at 4. Its Dropped value is 547#26.
            classDatas[28] = (ConfigBase)new WlszRefresh()
            {
                Id=28,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#4",
                    "231#4",
                    "232#4",
                    "233#4",
                    "234#1",
                    "235#1",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#1",
                    "547#26",
                    "515#1",
                    "547#26",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 29 raises 230 to 5. Its Dropped value 547#28 is the last step before that
            // sequence reaches 30.
            classDatas[29] = (ConfigBase)new WlszRefresh()
            {
                Id=29,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#5",
                    "231#4",
                    "232#4",
                    "233#4",
                    "234#1",
                    "235#1",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#1",
                    "547#28",
                    "515#1",
                    "547#28",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 30 lists only 234 to 237 at 1 plus "239#1". That is five entries, with no 230 to
            // 233 keys, although id 31 lists them again. Dropped reaches 547#30 and closes with
            // 516#6, the last 516 entry in that position. From id 35 that position uses 517.
            classDatas[30] = (ConfigBase)new WlszRefresh()
            {
                Id=30,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#1",
                    "235#1",
                    "236#1",
                    "237#1",
                    "239#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#1",
                    "547#30",
                    "515#1",
                    "547#30",
                    "516#6",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#15",
                    "484#10",
                    "488#5",
                    "548#10",
                    "516#5",
                    "445#1",
                },
            };
            // Id 31 lists 230 to 233 at 5, even though id 29 had 231 to 233 at 4. It also has 234
            // at 2. Its second Dropped value is 548#2. Ids 32 to 45 use 547 again with 2×(id−30),
            // so 32 gives 547#4 and 45 gives 547#30.
            classDatas[31] = (ConfigBase)new WlszRefresh()
            {
                Id=31,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#5",
                    "231#5",
                    "232#5",
                    "233#5",
                    "234#2",
                    "235#1",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#2",
                    "548#2",
                    "515#2",
                    "548#2",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // From id 31 to id 39, two values rise per id: one of 230 to 233 and one of 234 to
            // 237. Id 32, for example, raises 230 to 6 and 235 to 2.
            classDatas[32] = (ConfigBase)new WlszRefresh()
            {
                Id=32,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#6",
                    "231#5",
                    "232#5",
                    "233#5",
                    "234#2",
                    "235#2",
                    "236#1",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#2",
                    "547#4",
                    "515#2",
                    "547#4",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 33 raises 231 to 6 and 236 to 2. The first Dropped value is 515#2, held from id
            // 31 to id 35.
            classDatas[33] = (ConfigBase)new WlszRefresh()
            {
                Id=33,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#6",
                    "231#6",
                    "232#5",
                    "233#5",
                    "234#2",
                    "235#2",
                    "236#2",
                    "237#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#2",
                    "547#6",
                    "515#2",
                    "547#6",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 34 raises 232 to 6 and 237 to 2. After this, all of 234 to 237 are at 2.
            classDatas[34] = (ConfigBase)new WlszRefresh()
            {
                Id=34,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#6",
                    "231#6",
                    "232#6",
                    "233#5",
                    "234#2",
                    "235#2",
                    "236#2",
                    "237#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#2",
                    "547#8",
                    "515#2",
                    "547#8",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 35 raises 233 to 6 and 234 to 3. Dropped ends with 517#1, the first fifth entry
            // that uses 517 instead of 516. Dropped1 pairs 474#20 with 448#1 and continues the
            // 484, 488 and 548 keys first used at id 25.
            classDatas[35] = (ConfigBase)new WlszRefresh()
            {
                Id=35,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#6",
                    "231#6",
                    "232#6",
                    "233#6",
                    "234#3",
                    "235#2",
                    "236#2",
                    "237#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#2",
                    "547#10",
                    "515#2",
                    "547#10",
                    "517#1",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#20",
                    "484#15",
                    "488#10",
                    "548#20",
                    "516#7",
                    "448#1",
                },
            };
            // Id 36 raises 230 to 7 and 235 to 3. The first Dropped value moves to 515#3 and keeps
            // it through id 40.
            classDatas[36] = (ConfigBase)new WlszRefresh()
            {
                Id=36,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#7",
                    "231#6",
                    "232#6",
                    "233#6",
                    "234#3",
                    "235#3",
                    "236#2",
                    "237#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#3",
                    "547#12",
                    "515#3",
                    "547#12",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 37 raises 231 to 7 and 236 to 3. Its Dropped value 547#14 fits 2×(37−30).
            classDatas[37] = (ConfigBase)new WlszRefresh()
            {
                Id=37,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#7",
                    "231#7",
                    "232#6",
                    "233#6",
                    "234#3",
                    "235#3",
                    "236#3",
                    "237#2",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#3",
                    "547#14",
                    "515#3",
                    "547#14",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 38 raises 232 to 7 and 237 to 3. This is the last id where the second Dropped
            // value is below 547#18.
            classDatas[38] = (ConfigBase)new WlszRefresh()
            {
                Id=38,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#7",
                    "231#7",
                    "232#7",
                    "233#6",
                    "234#3",
                    "235#3",
                    "236#3",
                    "237#3",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#3",
                    "547#16",
                    "515#3",
                    "547#16",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 39 raises 233 to 7, so 230 to 233 are all at 7 and 234 to 237 at 3. It is the
            // last record that lists the keys 230 to 233.
            classDatas[39] = (ConfigBase)new WlszRefresh()
            {
                Id=39,
                MonDot=new System.Collections.Generic.List<string>() {
                    "230#7",
                    "231#7",
                    "232#7",
                    "233#7",
                    "234#3",
                    "235#3",
                    "236#3",
                    "237#3",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#3",
                    "547#18",
                    "515#3",
                    "547#18",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 40 raises 234 to 237 to 5 and adds "238#1" and "240#1", for six entries. Id 41
            // goes back to 3 for those four keys, so the values are not cumulative across ids.
            // Dropped1 moves to the keys 485, 489, 549 and 517, and these stay through id 50.
            classDatas[40] = (ConfigBase)new WlszRefresh()
            {
                Id=40,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#5",
                    "235#5",
                    "236#5",
                    "237#5",
                    "238#1",
                    "240#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#3",
                    "547#20",
                    "515#3",
                    "547#20",
                    "517#2",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#25",
                    "485#5",
                    "489#3",
                    "549#2",
                    "517#3",
                    "446#1",
                },
            };
            // From id 41 on, MonDot holds only the keys 234 to 237, four entries, except at ids 45
            // and 50, which add two more. The first Dropped value is 515#4 for ids 41 to 45.
            classDatas[41] = (ConfigBase)new WlszRefresh()
            {
                Id=41,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#3",
                    "235#3",
                    "236#3",
                    "237#3",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#4",
                    "547#22",
                    "515#4",
                    "547#22",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 42 raises 234 to 4, starting a single rotation over 234 to 237 that steps one key
            // per id. Its Dropped value is 547#24.
            classDatas[42] = (ConfigBase)new WlszRefresh()
            {
                Id=42,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#4",
                    "235#3",
                    "236#3",
                    "237#3",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#4",
                    "547#24",
                    "515#4",
                    "547#24",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 43 raises 235 to 4. Its Dropped value is 547#26, which is 2×(43−30).
            classDatas[43] = (ConfigBase)new WlszRefresh()
            {
                Id=43,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#4",
                    "235#4",
                    "236#3",
                    "237#3",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#4",
                    "547#26",
                    "515#4",
                    "547#26",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 44 raises 236 to 4, so only 237 is still at 3.
            classDatas[44] = (ConfigBase)new WlszRefresh()
            {
                Id=44,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#4",
                    "235#4",
                    "236#4",
                    "237#3",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#4",
                    "547#28",
                    "515#4",
                    "547#28",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 45 raises 237 to 4 and again adds "238#1" and "240#1", as id 40 did. It ends the
            // 547 sequence at 547#30. Its fifth Dropped entry is 517#3, and Dropped1 pairs 474#30
            // with 444#1.
            classDatas[45] = (ConfigBase)new WlszRefresh()
            {
                Id=45,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#4",
                    "235#4",
                    "236#4",
                    "237#4",
                    "238#1",
                    "240#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#4",
                    "547#30",
                    "515#4",
                    "547#30",
                    "517#3",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#30",
                    "485#10",
                    "489#5",
                    "549#5",
                    "517#5",
                    "444#1",
                },
            };
            // From id 46 the second Dropped value uses 549 and rises by one per id, as id−45. Id
            // 46 gives 549#1 and id 50 gives 549#5. The first value is 515#5 for all five of these
            // ids.
            classDatas[46] = (ConfigBase)new WlszRefresh()
            {
                Id=46,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#5",
                    "235#4",
                    "236#4",
                    "237#4",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#5",
                    "549#1",
                    "515#5",
                    "549#1",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 47 raises 235 to 5, continuing the one-key-per-id rotation that began at id 46
            // with 234.
            classDatas[47] = (ConfigBase)new WlszRefresh()
            {
                Id=47,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#5",
                    "235#5",
                    "236#4",
                    "237#4",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#5",
                    "549#2",
                    "515#5",
                    "549#2",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 48 raises 236 to 5. Its Dropped value is 549#3, which is 48−45.
            classDatas[48] = (ConfigBase)new WlszRefresh()
            {
                Id=48,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#5",
                    "235#5",
                    "236#5",
                    "237#4",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#5",
                    "549#3",
                    "515#5",
                    "549#3",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 49 raises 237 to 5, so all four keys 234 to 237 are at 5, the highest they reach
            // in the table.
            classDatas[49] = (ConfigBase)new WlszRefresh()
            {
                Id=49,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#5",
                    "235#5",
                    "236#5",
                    "237#5",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#5",
                    "549#4",
                    "515#5",
                    "549#4",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                },
            };
            // Id 50, the last key, keeps 234 to 237 at 5 and adds "239#1" and "241#1", for six
            // MonDot entries. Dropped ends with 517#4. Dropped1 has the largest 474 value in the
            // table, 474#40, paired with 449#1.
            classDatas[50] = (ConfigBase)new WlszRefresh()
            {
                Id=50,
                MonDot=new System.Collections.Generic.List<string>() {
                    "234#5",
                    "235#5",
                    "236#5",
                    "237#5",
                    "239#1",
                    "241#1",
                },
                Dropped=new System.Collections.Generic.List<string>() {
                    "515#5",
                    "549#5",
                    "515#5",
                    "549#5",
                    "517#4",
                },
                Dropped1 = new System.Collections.Generic.List<string>(){
                    "474#40",
                    "485#15",
                    "489#10",
                    "549#10",
                    "517#7",
                    "449#1",
                },
            };
            // Registration happens only after all fifty records are in place, so no reader can
            // reach a partly filled table through this name. If classDataMap is a standard
            // Dictionary, a second call to this method would throw on the key "WlszRefresh" that
            // is already there.
            classDataMap.Add("WlszRefresh", classDatas);
        }
    }
}
