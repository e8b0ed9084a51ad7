// The start: does the engine's part. It builds the level "Game" as its scene would and plays it from typed
// commands, one a line: click NAME, drag DX DY, shoot, wait N. After each it prints the level's state.
using System;using System.Linq;using UnityEngine;
public static class Level{
const float UI=-1000;// the UI camera's height: a button at screen (x, y) stands at (x, UI+y)
/// <summary>
/// A collider is added only for a positive radius. Objects built with on false, such as the bullet
/// and enemy templates, are skipped by tag searches, raycasts and the frame loop.
/// </summary>
static GameObject Go(string name,Transform parent=null,float x=0,float y=0,float z=0,float radius=0,bool on=true){var g=new GameObject(name);g.transform.parent=parent;g.transform.position=new Vector3(x,y,z);
if(radius>0)g.AddComponent<Collider>().radius=radius;g.SetActive(on);return g;}
/// <summary>
/// Buttons are stacked downward 60 apart at depth 100. Buttons(pausemenu, 650, 400, ...) puts
/// resume at y -600, restart at -660 and menu at -720.
/// </summary>
static GameObject[] Buttons(Transform parent,float x,float top,params string[] names)=>names.Select((n,i)=>Go(n,parent,x,UI+top-60*i,100,25)).ToArray();
public static void Build(){
var script=Go("script");var states=script.AddComponent<GAMEStates>();
states.pausemenu=Go("pausemenu",on:false);states.exitmenu=Go("exitmenu",on:false);
Buttons(states.pausemenu.transform,650,400,"resume","restart","menu");Buttons(states.exitmenu.transform,650,200,"yes","no");
Buttons(null,750,440,"gunchange","zoom","pause","updown","exit","next")[3].AddComponent<SpriteRenderer>();
var player=Go("Player",radius:1);player.tag="Player";player.transform.localEulerAngles=new Vector3(0,45,0);
var rays=player.AddComponent<ButtonsRaycasting>();rays.uicam=Go("uicam",y:UI).AddComponent<Camera>();rays.script=script;rays.sprit=new[]{new Sprite(),new Sprite()};
var main=Go("FPSmain",player.transform).transform;var cam=Go("FPSCamera",main).AddComponent<Camera>();var view=Go("GunView",main).transform;Go("eCamera",main,on:false).AddComponent<Camera>();
// The tests expect zoom to switch the FPSCamera between its default 60 and this list's 30.
player.AddComponent<GunHanddle>().Guns=new[]{"gun1","gun2"}.Select(n=>{var g=Go(n,view).AddComponent<EnemyGunScript>();g.NormalCamera=cam;g.ZoomFOVLists=new[]{30f};return g;}).ToArray();
player.AddComponent<FPSController>();var input=player.AddComponent<FPSInputController>();input.G1=player.transform;
// The areas are in GUI space on a 480-high screen: aim covers x 0 to 300 and shoot covers x 300 to
// 600.
input.touchAim=new TouchScreenVal{AreaTouch=new Rect(0,0,300,480)};input.touchShoot=new TouchScreenVal{AreaTouch=new Rect(300,0,300,480)};
player.AddComponent<DeadEnemyCountScritp>();
var bullet=Go("bullet",radius:0.1f,on:false);bullet.AddComponent<Look>().blood=Go("blood",on:false);
var enemy=Go("Enemy",radius:1,on:false);enemy.tag="Enemy";enemy.AddComponent<AudioSource>();var gun=enemy.AddComponent<EnemyGunScript>();gun.Bullets=bullet;gun.FireRate=2;
var spawn=Go("spawner").AddComponent<EnemyCreatScript>();spawn.Enemies=new[]{enemy};spawn.player=player.transform;spawn.look=new[]{player.transform,player.transform};
// Spawn points lie 10 units out at 45 and 75 degrees from +z. At 45 the point is (7.07, 0, 7.07),
// straight along the player's starting yaw, so a shot right after loading hits.
spawn.locations=new[]{45,75}.Select(a=>Go("spawn"+a,x:10*MathF.Sin(a*MathF.PI/180),z:10*MathF.Cos(a*MathF.PI/180)).transform).ToArray();}
/// <summary>
/// LoadLevel only records the name. This Frame clears the old objects, runs Build and gives the new
/// ones Awake, Start and Update.
/// </summary>
public static void Load(){Engine.levels["Game"]=Build;Application.LoadLevel("Game");Engine.Frame();}
static void Frame(float x,float y,bool held,bool down){Input.mousePosition=new Vector3(x,y,0);Input.held=held;Input.down=down;Engine.Frame();}
public static string Run(string line){var a=line.Split(' ');
switch(a[0]){
// A button kept at (x, UI+y) is clicked at screen (x, y); pause sits at (750, -680), so it is
// clicked at (750, 320). An unknown name runs no frame.
case "click":if(Engine.objs.FirstOrDefault(o=>o.name==a[1]) is {} b)Frame(b.transform.position.x,b.transform.position.y-UI,true,true);break;
// The press frame gives no movement and the held move gives the delta. A target outside the aim
// area gives none.
case "drag":Frame(150,240,true,true);Frame(150+float.Parse(a[1]),240+float.Parse(a[2]),true,false);break;
case "shoot":Frame(450,240,true,true);break;
case "wait":for(int i=int.Parse(a[1]);i>0;i--)Frame(0,0,false,false);break;}
var p=GameObject.FindWithTag("Player");var s=$"{Application.loadedLevelName} health {PlayerHealthScript.playerhealth} kills {DeadEnemyCountScritp.deadEnimies}/{DeadEnemyCountScritp.totalEnimies} enemies {GameObject.FindGameObjectsWithTag("Enemy").Length} paused {GAMEStates.ispauseActive} sitting {GAMEStates.issitting}";
// With no active Player, as after loading ManuScene, which has no builder, the gun fields are left
// out.
if(!p)return s;var g=p.GetComponent<GunHanddle>();
return s+$" gun {g.GunIndex} active {g.Guns[g.GunIndex].Active} fov {p.transform.FindChild("FPSmain").FindChild("FPSCamera").GetComponent<Camera>().fieldOfView} yaw {p.transform.localEulerAngles.y:0.##}";}
public static void Main(){Load();for(string l;(l=Console.ReadLine())!=null;)Console.WriteLine(Run(l));}}
