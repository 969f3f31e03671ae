// Stand-in for LuaInterface as UICardFilter holds and calls it: a LuaTable keeps keyed values and a
// LuaFunction calls the host function it wraps. No Lua runs.
using System;
using System.Collections.Generic;

namespace LuaInterface
{
    public class LuaTable
    {
        private Dictionary<object, object> m_kValues = new Dictionary<object, object>();

        public object this[object key]
        {
            get
            {
                object value;
                m_kValues.TryGetValue(key, out value);
                return value;
            }
            set { m_kValues[key] = value; }
        }
    }

    public class LuaFunction
    {
        private Func<object[], object[]> m_kFunc;

        public LuaFunction(Func<object[], object[]> func)
        {
            m_kFunc = func;
        }

        public object[] Call(params object[] args)
        {
            return m_kFunc(args);
        }
    }
}
