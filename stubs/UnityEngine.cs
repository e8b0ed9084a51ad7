// Stand-in for the Unity engine: only what the level's scripts call, and the frame that the engine runs.
// No renderer, sound or device: drawing and playing do nothing, and the start sets the input.
using System;using System.Collections.Generic;using System.Linq;using System.Reflection;
#pragma warning disable 660,661
namespace UnityEngine{
public class HideInInspector:Attribute{}
public class RequireComponent:Attribute{public RequireComponent(Type t){}}
public struct Vector2{public float x,y;public Vector2(float x,float y){this.x=x;this.y=y;}
public static Vector2 zero=>default;
public static Vector2 operator-(Vector2 a,Vector2 b)=>new(a.x-b.x,a.y-b.y);
public static Vector2 operator*(Vector2 a,float f)=>new(a.x*f,a.y*f);
public static implicit operator Vector2(Vector3 v)=>new(v.x,v.y);}
public struct Vector3{public float x,y,z;public Vector3(float x,float y,float z){this.x=x;this.y=y;this.z=z;}
public static Vector3 operator+(Vector3 a,Vector3 b)=>new(a.x+b.x,a.y+b.y,a.z+b.z);
public static Vector3 operator-(Vector3 a,Vector3 b)=>new(a.x-b.x,a.y-b.y,a.z-b.z);
public static Vector3 operator*(Vector3 a,float f)=>new(a.x*f,a.y*f,a.z*f);
internal static float Dot(Vector3 a,Vector3 b)=>a.x*b.x+a.y*b.y+a.z*b.z;}
public struct Quaternion{public static Quaternion identity=>default;}
public struct Rect{public float x,y,width,height;public Rect(float x,float y,float w,float h){this.x=x;this.y=y;width=w;height=h;}
public bool Contains(Vector2 p)=>p.x>=x&&p.x<x+width&&p.y>=y&&p.y<y+height;}
public struct Ray{public Vector3 origin,direction;public Ray(Vector3 o,Vector3 d){origin=o;direction=d;}}
public struct RaycastHit{public Collider collider;}
public class Collision{public Collider collider;}
public class Object{public string name;internal bool dead;
public static bool operator==(Object a,Object b)=>a is null||a.dead?b is null||b.dead:ReferenceEquals(a,b);
public static bool operator!=(Object a,Object b)=>!(a==b);
public static implicit operator bool(Object o)=>o!=null;
/// <summary>
/// Only a GameObject is queued. A component passed here becomes null and is dropped, whereas Unity
/// removes just that component.
/// </summary>
public static void Destroy(Object o,float t=0)=>Engine.dying.Add((o as GameObject,Time.time+t));
/// <summary>
/// Copies only the object's own components, shallowly, and ignores rotation; Unity also clones
/// children and applies the rotation.
/// </summary>
public static Object Instantiate(Object original,Vector3 position,Quaternion rotation){var o=(GameObject)original;var g=new GameObject(o.name+"(Clone)"){tag=o.tag};g.cs.Clear();
foreach(var c in o.cs){var k=(Component)c.MemberwiseClone();k.gameObject=g;g.cs.Add(k);if(k is Transform t)g.transform=t;}
g.transform.position=position;return g;}}
public class GameObject:Object{public string tag="Untagged";public bool activeSelf{get;private set;}=true;public Transform transform;internal List<Component> cs=new();
public GameObject(string name){this.name=name;Engine.objs.Add(this);transform=AddComponent<Transform>();}
public void SetActive(bool value)=>activeSelf=value;
public bool activeInHierarchy=>activeSelf&&(transform.parent==null||transform.parent.gameObject.activeInHierarchy);
public T GetComponent<T>()=>cs.OfType<T>().FirstOrDefault();
public T AddComponent<T>()where T:Component,new(){var c=new T{gameObject=this};cs.Add(c);return c;}
static IEnumerable<GameObject> Tagged(string tag)=>Engine.objs.Where(o=>o.tag==tag&&o.activeInHierarchy);
public static GameObject FindWithTag(string tag)=>Tagged(tag).FirstOrDefault();
public static GameObject[] FindGameObjectsWithTag(string tag)=>Tagged(tag).ToArray();}
public class Component:Object{public GameObject gameObject;internal bool awake,started;
public Transform transform=>gameObject.transform;public new string name=>gameObject.name;public string tag=>gameObject.tag;
public AudioSource audio=>GetComponent<AudioSource>();
public T GetComponent<T>()=>gameObject.GetComponent<T>();}
public class MonoBehaviour:Component{}
public class Transform:Component{public Vector3 position,localScale=new(1,1,1);Vector3 e;public Transform parent;
public Vector3 localEulerAngles{get=>e;set=>e=new(N(value.x),N(value.y),N(value.z));}static float N(float a)=>(a%360+360)%360;
public Transform FindChild(string name)=>Engine.objs.Select(o=>o.transform).FirstOrDefault(t=>t.parent==this&&t.name==name);
// Local axes to world: yaw about y after pitch about x, as Unity turns; roll is not used.
internal Vector3 Dir(float x,float y,float z){float p=e.x*MathF.PI/180,w=e.y*MathF.PI/180,s=MathF.Sin(p),c=MathF.Cos(p);
return new Vector3(MathF.Cos(w),0,-MathF.Sin(w))*x+new Vector3(s*MathF.Sin(w),c,s*MathF.Cos(w))*y+new Vector3(c*MathF.Sin(w),-s,c*MathF.Cos(w))*z;}
public Vector3 forward=>Dir(0,0,1);
public void Translate(float x,float y,float z)=>position+=Dir(x,y,z);
public void LookAt(Transform target){var d=target.position-position;if(Vector3.Dot(d,d)>0)localEulerAngles=new(-MathF.Atan2(d.y,MathF.Sqrt(d.x*d.x+d.z*d.z))*180/MathF.PI,MathF.Atan2(d.x,d.z)*180/MathF.PI,0);}}
public class Collider:Component{public float radius=0.5f;}
public class Camera:Component{public float fieldOfView=60;
/// <summary>
/// Unity projects the point through the camera's view. Here the origin shifts by the screen point
/// along the camera's own axes and runs along forward, so an unrotated camera at (0, h, 0) aims
/// screen (x, y) from (x, h+y).
/// </summary>
public Ray ScreenPointToRay(Vector3 p)=>new(transform.position+transform.Dir(p.x,p.y,0),transform.forward);}
public static class Physics{public static bool Raycast(Ray ray,out RaycastHit hit){hit=default;float best=float.MaxValue;
foreach(var c in Engine.Colliders()){var o=c.transform.position-ray.origin;float b=Vector3.Dot(o,ray.direction),q=Vector3.Dot(o,o)-c.radius*c.radius,d=b*b-q;
if(q>0&&b>0&&d>=0&&b-MathF.Sqrt(d)<best){best=b-MathF.Sqrt(d);hit.collider=c;}}
return hit.collider!=null;}}
public class Sprite:Object{}
public class SpriteRenderer:Component{public Sprite sprite;}
public class Texture2D:Object{}
public class AudioClip:Object{}
public class AudioSource:Component{public void Play(){}}
public static class GUI{public static void DrawTexture(Rect position,Texture2D image){}}
public static class Random{static System.Random r=new();public static int Range(int min,int max)=>r.Next(min,max);}
public static class Time{public static float time,deltaTime=1/60f;}
public static class Screen{public static bool lockCursor;public static int height=480;}
public static class Input{public static Vector3 mousePosition;public static bool held,down;
/// <summary>
/// The button number is ignored and every button reads the same two flags, where Unity tracks each
/// button.
/// </summary>
public static bool GetMouseButton(int button)=>held;public static bool GetMouseButtonDown(int button)=>down;}
public static class Application{public static int targetFrameRate;public static string loadedLevelName="";internal static string next;
public static void LoadLevel(string name)=>next=name;}
// The engine's loop: the start registers each level's builder and runs one frame at a time.
public static class Engine{public static Dictionary<string,Action> levels=new();internal static List<GameObject> objs=new();
internal static List<(GameObject o,float t)> dying=new();static HashSet<(Collider,Collider)> touching=new();
internal static IEnumerable<Collider> Colliders()=>objs.Where(o=>o.activeInHierarchy).Select(o=>o.GetComponent<Collider>()).Where(c=>c!=null);
static void Send(Component c,string m,params object[] a)=>c.GetType().GetMethod(m,BindingFlags.Instance|BindingFlags.Public|BindingFlags.NonPublic)?.Invoke(c,a);
static void Kill(GameObject o){o.dead=true;o.cs.ForEach(c=>c.dead=true);objs.Remove(o);}
public static void Frame(){
if(Application.next!=null){objs.ToList().ForEach(Kill);Application.loadedLevelName=Application.next;Application.next=null;levels.GetValueOrDefault(Application.loadedLevelName)?.Invoke();}
var cs=objs.Where(o=>o.activeInHierarchy).SelectMany(o=>o.cs).ToList();bool On(Component c)=>!c.dead&&c.gameObject.activeInHierarchy;
// Awake waits for the next frame here, whereas Unity calls it as soon as the component is added.
foreach(var c in cs)if(!c.awake&&On(c)){c.awake=true;Send(c,"Awake");}
foreach(var c in cs)if(!c.started&&On(c)){c.started=true;Send(c,"Start");}
var all=Colliders().ToList();var now=new HashSet<(Collider,Collider)>();
for(int i=0;i<all.Count;i++)for(int j=i+1;j<all.Count;j++){var d=all[i].transform.position-all[j].transform.position;float r=all[i].radius+all[j].radius;
if(Vector3.Dot(d,d)<r*r&&now.Add((all[i],all[j]))&&!touching.Contains((all[i],all[j])))foreach(var (a,b) in new[]{(all[i],all[j]),(all[j],all[i])})a.gameObject.cs.ForEach(c=>Send(c,"OnCollisionEnter",new Collision{collider=b}));}
touching=now;
foreach(var c in cs)if(On(c))Send(c,"Update");
foreach(var c in cs)if(On(c))Send(c,"OnGUI");
Time.time+=Time.deltaTime;
foreach(var d in dying.Where(d=>d.t<=Time.time).ToList()){dying.Remove(d);if(d.o!=null)Kill(d.o);}}}
}
