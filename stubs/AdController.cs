// Stand-in for the ad plug-in: it shows no ad and only says which section it was asked for.
public static class AdController{public const int TYPE_DISPLAY=0;static string section;
public static void initAdWithSectionId(string id,int type)=>section=id;
public static void loadAd()=>System.Console.WriteLine("ad: none shown for section "+section);}
