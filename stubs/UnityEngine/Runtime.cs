// Stand-in for the Unity player loop (internal): the scene's objects, the lifecycle calls in Unity's
// order (Awake, OnEnable, Start, Update, coroutines, LateUpdate, end of frame, OnDisable, OnDestroy),
// coroutines, Invoke, deferred Destroy, level loading, and the filling of a new component's
// serialized fields that a prefab would have linked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace UnityEngine
{
    internal interface IAsyncYield { bool isDone { get; } }

    internal static class Runtime
    {
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        static readonly List<MonoBehaviour> s_PendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Invocation> s_Invokes = new List<Invocation>();
        static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        internal static readonly Dictionary<string, Action> s_Scenes = new Dictionary<string, Action>();
        static string s_PendingLevel;
        static AsyncOperation s_PendingOp;
        internal static int s_FrameCount;

        class Invocation { public MonoBehaviour owner; public string method; public float due; }

        internal static void Reset()
        {
            foreach (GameObject go in s_Roots.ToArray()) DestroyNow(go);
            s_Roots.Clear(); s_PendingStart.Clear(); s_Coroutines.Clear(); s_DestroyQueue.Clear(); s_Invokes.Clear();
            s_Scenes.Clear(); s_PendingLevel = null; s_PendingOp = null; s_FrameCount = 0;
        }

        static bool IsAsset(GameObject go) { return go.transform.root.gameObject.m_Asset; }

        internal static void Register(GameObject go) { s_Roots.Add(go); }
        internal static void Unroot(GameObject go) { s_Roots.Remove(go); }
        internal static void Root(GameObject go) { if (!go.m_Asset && !go.m_Destroyed) s_Roots.Add(go); }

        internal static IEnumerable<GameObject> SceneObjects()
        {
            List<GameObject> all = new List<GameObject>();
            foreach (GameObject r in s_Roots.ToArray()) Collect(r, all);
            return all;
        }
        static void Collect(GameObject go, List<GameObject> all)
        {
            if (go.m_Destroyed) return;
            all.Add(go);
            foreach (Transform c in go.transform.m_Children.ToArray()) Collect(c.gameObject, all);
        }

        internal static MethodInfo FindMethod(Type type, string name)
        {
            string key = type.FullName + "::" + name;
            MethodInfo m;
            if (s_Methods.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null; t = t.BaseType)
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (mi.Name == name && mi.GetParameters().Length <= 1 && (m == null || mi.GetParameters().Length == 0)) m = mi;
            s_Methods[key] = m;
            return m;
        }

        /// <summary>Calls a message method (Awake, Update...) if the script has one; an exception is logged, as Unity does.</summary>
        internal static object Send(MonoBehaviour mb, string name)
        {
            MethodInfo m = FindMethod(mb.GetType(), name);
            if (m == null || m.GetParameters().Length != 0) return null;
            try { return m.Invoke(mb, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return null;
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.m_Awoken) return;
            mb.m_Awoken = true;
            Send(mb, "Awake");
        }

        static void Enable(MonoBehaviour mb)
        {
            if (mb.m_Destroyed || !mb.m_Enabled || mb.m_Enabling) return;
            mb.m_Enabling = true;
            Send(mb, "OnEnable");
            if (!mb.m_Started && !s_PendingStart.Contains(mb)) s_PendingStart.Add(mb);
        }

        static void Disable(MonoBehaviour mb)
        {
            if (!mb.m_Enabling) return;
            mb.m_Enabling = false;
            Send(mb, "OnDisable");
        }

        internal static void ComponentAdded(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || IsAsset(c.gameObject) || !c.gameObject.activeInHierarchy) return;
            Awake(mb);
            if (!mb.m_Destroyed && mb.m_Enabled && c.gameObject.activeInHierarchy) Enable(mb);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            MonoBehaviour mb = b as MonoBehaviour;
            if (mb == null || IsAsset(b.gameObject) || !b.gameObject.activeInHierarchy) return;
            if (b.m_Enabled) { Awake(mb); Enable(mb); }
            else Disable(mb);
        }

        internal static void ActivationChanged(GameObject go, bool nowActive)
        {
            if (IsAsset(go)) return;
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            CollectBehaviours(go, list, true);
            foreach (MonoBehaviour mb in list)
            {
                if (mb.m_Destroyed) continue;
                if (nowActive)
                {
                    if (!mb.gameObject.activeInHierarchy) continue;
                    Awake(mb);
                    if (mb.m_Enabled && mb.gameObject.activeInHierarchy) Enable(mb);
                }
                else
                {
                    if (mb.gameObject.activeInHierarchy) continue;
                    Disable(mb);
                    StopCoroutines(mb, co => true);
                }
            }
        }

        static void CollectBehaviours(GameObject go, List<MonoBehaviour> list, bool evenIfInactive = false)
        {
            if (!go.m_ActiveSelf && !evenIfInactive) return;
            foreach (Component c in go.m_Components.ToArray())
                if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
            foreach (Transform child in go.transform.m_Children.ToArray()) CollectBehaviours(child.gameObject, list);
        }

        // ---------------------------------------------------------------- coroutines and Invoke

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null) return null;
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogWarning("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { m_Routine = routine, m_Owner = owner, m_MethodName = methodName };
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (co.m_Owner == (object)owner && match(co)) { co.m_Done = true; s_Coroutines.Remove(co); }
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.m_Waiting;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds) return Time.time >= co.m_WaitUntil;
            if (w is Coroutine) return ((Coroutine)w).m_Done;
            if (w is IAsyncYield) return ((IAsyncYield)w).isDone;
            return s_FrameCount >= co.m_WaitFrame;
        }

        static void Advance(Coroutine co)
        {
            while (!co.m_Done)
            {
                bool more;
                try { more = co.m_Routine.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; }
                if (!more)
                {
                    co.m_Done = true;
                    s_Coroutines.Remove(co);
                    foreach (Coroutine waiting in s_Coroutines.ToArray())
                        if (waiting.m_Waiting == co && !waiting.m_Done) Advance(waiting);
                    return;
                }
                object cur = co.m_Routine.Current;
                co.m_Waiting = cur;
                if (cur is WaitForSeconds) co.m_WaitUntil = Time.time + ((WaitForSeconds)cur).m_Seconds;
                else if (cur is IEnumerator)
                {
                    Coroutine inner = StartCoroutine(co.m_Owner, (IEnumerator)cur, null);
                    co.m_Waiting = inner;
                    if (inner == null || inner.m_Done) continue;
                }
                else if (cur is Coroutine && ((Coroutine)cur).m_Done) continue;
                co.m_WaitFrame = s_FrameCount + 1;
                return;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
                if (!co.m_Done && Ready(co, endOfFrame)) Advance(co);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float time)
        {
            s_Invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + time });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(i => i.owner == (object)owner && (method == null || i.method == method));
        }

        // ---------------------------------------------------------------- destroy

        internal static void DestroyLater(Object obj, float t)
        {
            if (!ReferenceEquals(obj, null)) s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.m_Destroyed) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                if (go.activeInHierarchy && !IsAsset(go))
                {
                    List<MonoBehaviour> active = new List<MonoBehaviour>();
                    CollectBehaviours(go, active);
                    foreach (MonoBehaviour mb in active) Disable(mb);
                }
                foreach (Transform child in go.transform.m_Children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.m_Components.ToArray())
                {
                    if (c is MonoBehaviour && ((MonoBehaviour)c).m_Awoken && !IsAsset(go)) Send((MonoBehaviour)c, "OnDestroy");
                    StopOwned(c);
                    c.m_Destroyed = true;
                }
                Transform p = go.transform.parent;
                if (p != null) p.m_Children.Remove(go.transform);
                s_Roots.Remove(go);
                go.m_Destroyed = true;
                return;
            }
            Component comp = obj as Component;
            if (comp != null)
            {
                if (comp is Transform) { DestroyNow(comp.gameObject); return; }
                MonoBehaviour mb = comp as MonoBehaviour;
                if (mb != null && !IsAsset(comp.gameObject))
                {
                    if (comp.gameObject.activeInHierarchy) Disable(mb);
                    if (mb.m_Awoken) Send(mb, "OnDestroy");
                }
                StopOwned(comp);
                comp.gameObject.m_Components.Remove(comp);
                comp.m_Destroyed = true;
                return;
            }
            obj.m_Destroyed = true;
        }

        static void StopOwned(Component c)
        {
            if (c is MonoBehaviour)
            {
                StopCoroutines((MonoBehaviour)c, co => true);
                CancelInvoke((MonoBehaviour)c, null);
            }
            s_PendingStart.Remove(c as MonoBehaviour);
        }

        // ---------------------------------------------------------------- levels

        internal static AsyncOperation LoadLevel(string name, bool async)
        {
            // A non-async load runs at once, inside the caller, so code after this call already
            // sees the new scene. Unity completes such a load in the next frame.
            if (!async) { DoLoad(name); return null; }
            s_PendingLevel = name;
            s_PendingOp = new AsyncOperation();
            return s_PendingOp;
        }

        static void DoLoad(string name)
        {
            // The current scene is destroyed before the name is looked up, so a level missing from
            // s_Scenes leaves an empty scene with loadedLevelName set to it. Unity logs the same
            // error but keeps the loaded scene.
            foreach (GameObject go in s_Roots.ToArray())
                if (!go.m_DontDestroy) DestroyNow(go);
            Application.loadedLevelName = name;
            Action build;
            if (s_Scenes.TryGetValue(name, out build)) build();
            else Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
        }

        // ---------------------------------------------------------------- the frame

        internal static void Frame(float dt)
        {
            s_FrameCount++;
            Time.Advance(dt);

            while (s_PendingStart.Count > 0)
            {
                MonoBehaviour[] batch = s_PendingStart.ToArray();
                s_PendingStart.Clear();
                foreach (MonoBehaviour mb in batch)
                {
                    if (mb.m_Destroyed || mb.m_Started || !mb.isActiveAndEnabled) continue;
                    mb.m_Started = true;
                    IEnumerator routine = Send(mb, "Start") as IEnumerator;
                    if (routine != null) StartCoroutine(mb, routine, "Start");
                }
            }

            SendAll("Update");
            foreach (Invocation inv in s_Invokes.ToArray())
            {
                if (Time.time < inv.due) continue;
                s_Invokes.Remove(inv);
                if (inv.owner.m_Destroyed) continue;
                MethodInfo m = FindMethod(inv.owner.GetType(), inv.method);
                if (m != null) Send(inv.owner, inv.method);
                else Debug.LogError("Trying to Invoke method: " + inv.owner.GetType().Name + "." + inv.method + " couldn't be called.");
            }
            RunCoroutines(false);
            SendAll("LateUpdate");
            RunCoroutines(true);

            foreach (KeyValuePair<Object, float> d in s_DestroyQueue.ToArray())
                if (Time.time >= d.Value) { s_DestroyQueue.Remove(d); DestroyNow(d.Key); }

            if (s_PendingLevel != null)
            {
                string level = s_PendingLevel;
                AsyncOperation op = s_PendingOp;
                s_PendingLevel = null; s_PendingOp = null;
                DoLoad(level);
                op.Complete();
            }
        }

        static void SendAll(string message)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject r in s_Roots.ToArray()) CollectBehaviours(r, list);
            foreach (MonoBehaviour mb in list)
                if (!mb.m_Destroyed && mb.m_Started && mb.isActiveAndEnabled) Send(mb, message);
        }

        // ---------------------------------------------------------------- serialized fields

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
            return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
        }

        /// <summary>
        /// What a prefab would have linked: a null field of one of the game's own component types links
        /// the nearest carrier in the hierarchy, or else (and for engine types) a new child named after
        /// the field carries it; a GameObject field gets an empty child; Material and AnimationCurve
        /// fields get blank ones; an array of objects is empty, as Unity's serializer leaves it. A field
        /// that the script's own code stores to starts null: the script fills it at run time.
        /// </summary>
        internal static void FillSerializedFields(Component c)
        {
            if (c.GetType().Assembly == typeof(Object).Assembly) return;
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!IsSerialized(f) || f.IsDefined(typeof(HideInInspector), false) || f.GetValue(c) != null || AssignedByOwnCode(t).Contains(f.MetadataToken)) continue;
                    Type ft = f.FieldType;
                    // Unity leaves a Material field null after AddComponent rather than giving it
                    // a blank one.
                    if (ft == typeof(Material)) f.SetValue(c, new Material((Shader)null));
                    else if (ft == typeof(AnimationCurve)) f.SetValue(c, new AnimationCurve());
                    else if (ft == typeof(GameObject)) f.SetValue(c, NewChild(c, f.Name).gameObject);
                    else if (ft.IsArray && typeof(Object).IsAssignableFrom(ft.GetElementType())) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract)
                    {
                        object link = null;
                        if (ft.Assembly != typeof(Object).Assembly)
                            for (Transform p = c.transform; p != null && link == null; p = p.parent)
                                link = p.gameObject.GetComponent(ft);
                        // Unity leaves a null reference field null after AddComponent and creates
                        // no objects. Here a new child is made, so the host's child count and
                        // child searches include it.
                        if (link == null)
                        {
                            Transform child = NewChild(c, f.Name);
                            link = ft == typeof(Transform) ? child : child.gameObject.AddComponent(ft);
                        }
                        f.SetValue(c, link);
                    }
                }
            }
        }

        static readonly Dictionary<Type, HashSet<int>> s_Assigned = new Dictionary<Type, HashSet<int>>();
        static readonly Dictionary<short, OpCode> s_OpCodes = new Dictionary<short, OpCode>();

        /// <summary>The fields that the type's own methods (not its constructors) store to, its
        /// coroutines and lambdas included: the script fills those itself at run time.</summary>
        static HashSet<int> AssignedByOwnCode(Type type)
        {
            HashSet<int> set;
            if (s_Assigned.TryGetValue(type, out set)) return set;
            if (s_OpCodes.Count == 0)
                foreach (FieldInfo o in typeof(OpCodes).GetFields(BindingFlags.Public | BindingFlags.Static))
                    s_OpCodes[((OpCode)o.GetValue(null)).Value] = (OpCode)o.GetValue(null);
            set = new HashSet<int>();
            CollectStores(type, set);
            s_Assigned[type] = set;
            return set;
        }

        static void CollectStores(Type type, HashSet<int> set)
        {
            const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            foreach (MethodInfo m in type.GetMethods(All))
            {
                MethodBody body = m.GetMethodBody();
                byte[] il = body == null ? null : body.GetILAsByteArray();
                for (int i = 0; il != null && i < il.Length;)
                {
                    OpCode op = s_OpCodes[il[i] == 0xFE ? (short)(0xFE00 | il[i + 1]) : (short)il[i]];
                    i += op.Size;
                    if (op == OpCodes.Stfld) set.Add(type.Module.ResolveField(BitConverter.ToInt32(il, i), type.IsGenericType ? type.GetGenericArguments() : null, m.IsGenericMethod ? m.GetGenericArguments() : null).MetadataToken);
                    switch (op.OperandType)
                    {
                        case OperandType.InlineNone: break;
                        case OperandType.ShortInlineBrTarget: case OperandType.ShortInlineI: case OperandType.ShortInlineVar: i += 1; break;
                        case OperandType.InlineVar: i += 2; break;
                        case OperandType.InlineI8: case OperandType.InlineR: i += 8; break;
                        case OperandType.InlineSwitch: i += 4 + 4 * BitConverter.ToInt32(il, i); break;
                        default: i += 4; break;
                    }
                }
            }
            foreach (Type nested in type.GetNestedTypes(All)) CollectStores(nested, set);
        }

        static Transform NewChild(Component c, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(c.transform, false);
            return go.transform;
        }
    }
}
