// Stand-in for UniLua (the Lua interpreter the client runs formula.lua with): the members that
// LuaScriptWrapper calls, each handed on to NuGet KeraLua over Debian's liblua5.4, so the script
// really runs.
using System.Collections.Generic;
using System.IO;
using KeraLua;

namespace UniLua
{
    public enum ThreadStatus
    {
        LUA_OK = 0,
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
        LUA_ERRFILE = 6,
    }

    public static class LuaDef
    {
        public const int LUA_REGISTRYINDEX = (int)LuaRegistry.Index;
    }

    // Scripts live in this folder of the data path (Application.persistentDataPath), where the
    // client unzips its script zip; file names given to L_DoFile are relative to it.
    public static class LuaFile
    {
        public static string LUA_ROOT_FOLDER = "script/";

        internal static string PathOf(string filename)
        {
            if (Path.IsPathRooted(filename))
            {
                return filename;
            }
            return Path.Combine(UnityEngine.Application.persistentDataPath, LUA_ROOT_FOLDER + filename);
        }
    }

    public delegate int CSharpFunctionDelegate(ILuaState lua);

    public interface ILuaState
    {
        void L_OpenLibs();
        ThreadStatus L_DoFile(string filename);
        string L_ToString(int index);
        int L_Ref(int t);
        void L_Traceback(ILuaState otherLua, string msg, int level);
        bool L_CallMeta(int obj, string name);

        int GetTop();
        void SetTop(int index);
        void Pop(int n);
        void Insert(int index);
        void Remove(int index);
        bool IsTable(int index);
        bool IsFunction(int index);
        bool IsNoneOrNil(int index);
        void PushNil();
        void PushNumber(double n);
        void PushString(string s);
        void PushCSharpFunction(CSharpFunctionDelegate f);
        void NewTable();
        void GetField(int index, string key);
        void SetField(int index, string key);
        void RawGetI(int index, int n);
        bool Next(int index);
        double ToNumber(int index);
        string ToString(int index);
        ThreadStatus PCall(int numArgs, int numResults, int errFunc);
    }

    public static class LuaAPI
    {
        public static ILuaState NewState()
        {
            return new LuaState(new Lua(false));
        }
    }

    internal class LuaState : ILuaState
    {
        private const int LUA_MULTRET = -1;

        private readonly Lua lua;

        // The native side holds only a pointer to each function: keep the delegates alive.
        private readonly Dictionary<CSharpFunctionDelegate, LuaFunction> functions = new Dictionary<CSharpFunctionDelegate, LuaFunction>();

        internal LuaState(Lua lua)
        {
            this.lua = lua;
        }

        public void L_OpenLibs()
        {
            lua.OpenLibs();
        }

        public ThreadStatus L_DoFile(string filename)
        {
            LuaStatus status = lua.LoadFile(LuaFile.PathOf(filename));
            if (status != LuaStatus.OK)
            {
                return (ThreadStatus)status;
            }
            return (ThreadStatus)lua.PCall(0, LUA_MULTRET, 0);
        }

        // As luaL_tolstring: the string form of the value is also pushed onto the stack.
        public string L_ToString(int index)
        {
            string s = lua.ToString(index, true);
            lua.PushString(s);
            return s;
        }

        public int L_Ref(int t)
        {
            return lua.Ref((LuaRegistry)t);
        }

        public void L_Traceback(ILuaState otherLua, string msg, int level)
        {
            lua.Traceback(((LuaState)otherLua).lua, msg, level);
        }

        public bool L_CallMeta(int obj, string name)
        {
            return lua.CallMetaMethod(obj, name);
        }

        public int GetTop()
        {
            return lua.GetTop();
        }

        public void SetTop(int index)
        {
            lua.SetTop(index);
        }

        public void Pop(int n)
        {
            lua.Pop(n);
        }

        public void Insert(int index)
        {
            lua.Insert(index);
        }

        public void Remove(int index)
        {
            lua.Remove(index);
        }

        public bool IsTable(int index)
        {
            return lua.IsTable(index);
        }

        public bool IsFunction(int index)
        {
            return lua.IsFunction(index);
        }

        public bool IsNoneOrNil(int index)
        {
            return lua.IsNoneOrNil(index);
        }

        public void PushNil()
        {
            lua.PushNil();
        }

        public void PushNumber(double n)
        {
            lua.PushNumber(n);
        }

        public void PushString(string s)
        {
            lua.PushString(s);
        }

        public void PushCSharpFunction(CSharpFunctionDelegate f)
        {
            LuaFunction fn;
            if (!functions.TryGetValue(f, out fn))
            {
                fn = ptr => f(ptr == lua.Handle ? this : new LuaState(Lua.FromIntPtr(ptr)));
                functions[f] = fn;
            }
            lua.PushCFunction(fn);
        }

        public void NewTable()
        {
            lua.NewTable();
        }

        public void GetField(int index, string key)
        {
            lua.GetField(index, key);
        }

        public void SetField(int index, string key)
        {
            lua.SetField(index, key);
        }

        public void RawGetI(int index, int n)
        {
            lua.RawGetInteger(index, n);
        }

        public bool Next(int index)
        {
            return lua.Next(index);
        }

        public double ToNumber(int index)
        {
            return lua.ToNumber(index);
        }

        // As lua_tostring: null when the value is neither a string nor a number.
        public string ToString(int index)
        {
            return lua.ToString(index, false);
        }

        public ThreadStatus PCall(int numArgs, int numResults, int errFunc)
        {
            return (ThreadStatus)lua.PCall(numArgs, numResults, errFunc);
        }
    }
}
