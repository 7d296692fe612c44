/*
 * Builds the Warorder lookup table in memory and registers it in classDataMap under the name
 * "Warorder". Each row is created with an object initializer that sets Id, WarExp, Reward1 and a
 * two-item Reward2 list. The row is then added to a temporary dictionary under an int key equal to
 * that row's Id. The thirty rows, keyed 1 to 30, are added in ascending order, and the table is
 * registered only after all thirty are in it. Nothing here reads files or parses data; every value
 * is a literal.
 */
using System.Collections.Generic;
namespace PlanTable {
internal partial class ConfigData
{
/// <summary>
/// Each call builds a fresh dictionary with new row objects, so rows are not shared with the table
/// from any earlier call.
/// </summary>
public static void Warorder() {
      // Capacity 30 equals the number of rows added below, so the dictionary does not need to grow
      // while it is filled. Adding a thirty-first row would still work; it would just trigger a
      // resize.
      Dictionary<int,ConfigBase> classDataMap0019_temp = new Dictionary<int, ConfigBase>(30);
            
  // The key lives in its own local but is set to the same number as the row's Id in every row, so
  // a lookup by key returns the row whose Id matches. Dictionary.Add throws ArgumentException on a
  // repeated key, so any new row needs a key not used above.
  int classDataMap0019_tempkey0 = 1;
      // Reward1 is a single string and Reward2 a list of strings. Both are stored exactly as
      // written, with no splitting or checking at this point.
      Warorder  classDataMap0019_tempvalue0 = new Warorder(){
Id =1,
WarExp =10,
Reward1 ="491#5", 
Reward2 = new List<string>(){"491#5","499#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey0,classDataMap0019_tempvalue0); 
  int classDataMap0019_tempkey1 = 2;
      Warorder  classDataMap0019_tempvalue1 = new Warorder(){
Id =2,
WarExp =20,
Reward1 ="499#5", 
Reward2 = new List<string>(){"499#5","440#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey1,classDataMap0019_tempvalue1); 
  int classDataMap0019_tempkey2 = 3;
      Warorder  classDataMap0019_tempvalue2 = new Warorder(){
Id =3,
WarExp =50,
Reward1 ="509#5", 
Reward2 = new List<string>(){"509#5","519#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey2,classDataMap0019_tempvalue2); 
  int classDataMap0019_tempkey3 = 4;
      // WarExp is 10, 20, 50 and 100 for Ids 1 to 4, then rises by 50 per row. So Id n, for n of 4
      // or more, holds 100 + (n − 4) × 50; for example, Id 30 gives 100 + 26 × 50 = 1400.
      Warorder  classDataMap0019_tempvalue3 = new Warorder(){
Id =4,
WarExp =100,
Reward1 ="482#2", 
Reward2 = new List<string>(){"450#1","435#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey3,classDataMap0019_tempvalue3); 
  int classDataMap0019_tempkey4 = 5;
      Warorder  classDataMap0019_tempvalue4 = new Warorder(){
Id =5,
WarExp =150,
Reward1 ="511#2", 
Reward2 = new List<string>(){"511#2","483#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey4,classDataMap0019_tempvalue4); 
  int classDataMap0019_tempkey5 = 6;
      Warorder  classDataMap0019_tempvalue5 = new Warorder(){
Id =6,
WarExp =200,
Reward1 ="499#5", 
Reward2 = new List<string>(){"499#5","437#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey5,classDataMap0019_tempvalue5); 
  int classDataMap0019_tempkey6 = 7;
      Warorder  classDataMap0019_tempvalue6 = new Warorder(){
Id =7,
WarExp =250,
Reward1 ="434#1", 
Reward2 = new List<string>(){"509#5","492#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey6,classDataMap0019_tempvalue6); 
  int classDataMap0019_tempkey7 = 8;
      Warorder  classDataMap0019_tempvalue7 = new Warorder(){
Id =8,
WarExp =300,
Reward1 ="514#2", 
Reward2 = new List<string>(){"515#2","516#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey7,classDataMap0019_tempvalue7); 
  int classDataMap0019_tempkey8 = 9;
      Warorder  classDataMap0019_tempvalue8 = new Warorder(){
Id =9,
WarExp =350,
Reward1 ="477#1", 
Reward2 = new List<string>(){"512#5","513#2"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey8,classDataMap0019_tempvalue8); 
  int classDataMap0019_tempkey9 = 10;
      // Reward2 holds the same string twice here, as it also does for Ids 12, 14 and 21. A List
      // keeps both entries, so code iterating Reward2 sees two items, not one.
      Warorder  classDataMap0019_tempvalue9 = new Warorder(){
Id =10,
WarExp =400,
Reward1 ="500#2", 
Reward2 = new List<string>(){"500#2","500#2"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey9,classDataMap0019_tempvalue9); 
  int classDataMap0019_tempkey10 = 11;
      Warorder  classDataMap0019_tempvalue10 = new Warorder(){
Id =11,
WarExp =450,
Reward1 ="432#1", 
Reward2 = new List<string>(){"511#2","438#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey10,classDataMap0019_tempvalue10); 
  int classDataMap0019_tempkey11 = 12;
      Warorder  classDataMap0019_tempvalue11 = new Warorder(){
Id =12,
WarExp =500,
Reward1 ="509#5", 
Reward2 = new List<string>(){"509#5","509#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey11,classDataMap0019_tempvalue11); 
  int classDataMap0019_tempkey12 = 13;
      Warorder  classDataMap0019_tempvalue12 = new Warorder(){
Id =13,
WarExp =550,
Reward1 ="482#1", 
Reward2 = new List<string>(){"436#1","492#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey12,classDataMap0019_tempvalue12); 
  int classDataMap0019_tempkey13 = 14;
      Warorder  classDataMap0019_tempvalue13 = new Warorder(){
Id =14,
WarExp =600,
Reward1 ="463#1", 
Reward2 = new List<string>(){"477#1","477#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey13,classDataMap0019_tempvalue13); 
  int classDataMap0019_tempkey14 = 15;
      Warorder  classDataMap0019_tempvalue14 = new Warorder(){
Id =15,
WarExp =650,
Reward1 ="491#5", 
Reward2 = new List<string>(){"491#5","464#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey14,classDataMap0019_tempvalue14); 
  int classDataMap0019_tempkey15 = 16;
      Warorder  classDataMap0019_tempvalue15 = new Warorder(){
Id =16,
WarExp =700,
Reward1 ="440#1", 
Reward2 = new List<string>(){"512#5","513#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey15,classDataMap0019_tempvalue15); 
  int classDataMap0019_tempkey16 = 17;
      // Reward1 also appears inside Reward2 in this row, as in many others. Rows such as Ids 4, 7
      // and 8, however, have a Reward1 that is not in their list, so no code may assume one is
      // drawn from the other.
      Warorder  classDataMap0019_tempvalue16 = new Warorder(){
Id =17,
WarExp =750,
Reward1 ="511#3", 
Reward2 = new List<string>(){"477#1","511#3"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey16,classDataMap0019_tempvalue16); 
  int classDataMap0019_tempkey17 = 18;
      Warorder  classDataMap0019_tempvalue17 = new Warorder(){
Id =18,
WarExp =800,
Reward1 ="483#1", 
Reward2 = new List<string>(){"511#3","483#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey17,classDataMap0019_tempvalue17); 
  int classDataMap0019_tempkey18 = 19;
      Warorder  classDataMap0019_tempvalue18 = new Warorder(){
Id =19,
WarExp =850,
Reward1 ="492#5", 
Reward2 = new List<string>(){"509#5","484#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey18,classDataMap0019_tempvalue18); 
  int classDataMap0019_tempkey19 = 20;
      Warorder  classDataMap0019_tempvalue19 = new Warorder(){
Id =20,
WarExp =900,
Reward1 ="514#2", 
Reward2 = new List<string>(){"515#2","516#2"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey19,classDataMap0019_tempvalue19); 
  int classDataMap0019_tempkey20 = 21;
      Warorder  classDataMap0019_tempvalue20 = new Warorder(){
Id =21,
WarExp =950,
Reward1 ="500#1", 
Reward2 = new List<string>(){"500#1","500#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey20,classDataMap0019_tempvalue20); 
  int classDataMap0019_tempkey21 = 22;
      Warorder  classDataMap0019_tempvalue21 = new Warorder(){
Id =22,
WarExp =1000,
Reward1 ="482#1", 
Reward2 = new List<string>(){"512#5","513#5"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey21,classDataMap0019_tempvalue21); 
  int classDataMap0019_tempkey22 = 23;
      Warorder  classDataMap0019_tempvalue22 = new Warorder(){
Id =23,
WarExp =1050,
Reward1 ="509#7", 
Reward2 = new List<string>(){"511#7","509#7"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey22,classDataMap0019_tempvalue22); 
  int classDataMap0019_tempkey23 = 24;
      Warorder  classDataMap0019_tempvalue23 = new Warorder(){
Id =24,
WarExp =1100,
Reward1 ="491#7", 
Reward2 = new List<string>(){"509#7","446#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey23,classDataMap0019_tempvalue23); 
  int classDataMap0019_tempkey24 = 25;
      Warorder  classDataMap0019_tempvalue24 = new Warorder(){
Id =25,
WarExp =1150,
Reward1 ="436#1", 
Reward2 = new List<string>(){"477#2","483#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey24,classDataMap0019_tempvalue24); 
  int classDataMap0019_tempkey25 = 26;
      Warorder  classDataMap0019_tempvalue25 = new Warorder(){
Id =26,
WarExp =1200,
Reward1 ="514#2", 
Reward2 = new List<string>(){"515#2","516#2"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey25,classDataMap0019_tempvalue25); 
  int classDataMap0019_tempkey26 = 27;
      Warorder  classDataMap0019_tempvalue26 = new Warorder(){
Id =27,
WarExp =1250,
Reward1 ="484#1", 
Reward2 = new List<string>(){"511#7","484#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey26,classDataMap0019_tempvalue26); 
  int classDataMap0019_tempkey27 = 28;
      Warorder  classDataMap0019_tempvalue27 = new Warorder(){
Id =28,
WarExp =1300,
Reward1 ="511#5", 
Reward2 = new List<string>(){"442#1","511#7"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey27,classDataMap0019_tempvalue27); 
  int classDataMap0019_tempkey28 = 29;
      Warorder  classDataMap0019_tempvalue28 = new Warorder(){
Id =29,
WarExp =1350,
Reward1 ="492#5", 
Reward2 = new List<string>(){"509#7","492#7"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey28,classDataMap0019_tempvalue28); 
  int classDataMap0019_tempkey29 = 30;
      // This is the last row. After it the table holds keys 1 through 30 with no gaps, so a loop
      // over that range finds a row for every key.
      Warorder  classDataMap0019_tempvalue29 = new Warorder(){
Id =30,
WarExp =1400,
Reward1 ="485#1", 
Reward2 = new List<string>(){"441#1","485#1"}, 
      };
      ; 
classDataMap0019_temp.Add( classDataMap0019_tempkey29,classDataMap0019_tempvalue29); 
// The filled table reaches classDataMap only at this step. If any Add above threw on a duplicate
// key, the method would exit before this line and no partial table would be registered under
// "Warorder".
classDataMap.Add("Warorder",classDataMap0019_temp);
} 

}
}
