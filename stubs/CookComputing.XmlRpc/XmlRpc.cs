// A stand-in for XML-RPC.NET (CookComputing.XmlRpc), which no registry here serves: only the members
// that WordPressPost calls, sending real XML-RPC requests over HTTP and reading the answers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Xml.Linq;

namespace CookComputing.XmlRpc
{
    public enum MappingAction { Error, Ignore }

    [AttributeUsage(AttributeTargets.Method)]
    public class XmlRpcMethodAttribute : Attribute
    {
        public XmlRpcMethodAttribute(string method) { Method = method; }
        public string Method { get; private set; }
        public string Description { get; set; }
    }

    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class)]
    public class XmlRpcMissingMappingAttribute : Attribute
    {
        public XmlRpcMissingMappingAttribute(MappingAction action) { Action = action; }
        public MappingAction Action { get; private set; }
    }

    public class XmlRpcClientProtocol
    {
        const string TarihBicimi = "yyyyMMdd'T'HH:mm:ss";

        public string Url { get; set; }

        /// <summary>
        /// Calls the remote method named by the [XmlRpcMethod] attribute of this class's method
        /// methodName, and returns the answer as that method's return type.
        /// </summary>
        public object Invoke(string methodName, object[] args)
        {
            MethodInfo method = GetType().GetMethod(methodName);
            XmlRpcMethodAttribute attr = method.GetCustomAttribute<XmlRpcMethodAttribute>();
            XElement call = new XElement("methodCall", new XElement("methodName", attr.Method),
                new XElement("params", args.Select(a => new XElement("param", Yaz(a)))));
            string answer;
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "text/xml";
                answer = client.UploadString(Url, "<?xml version=\"1.0\"?>" + call);
            }
            XElement response = XDocument.Parse(answer.Trim(), LoadOptions.PreserveWhitespace).Root;
            XElement fault = response.Element("fault");
            if (fault != null)
            {
                XElement faultString = fault.Descendants("member").First(m => m.Element("name").Value == "faultString");
                // A server fault ends in a plain Exception carrying only the fault string.
                // XML-RPC.NET throws XmlRpcFaultException, which also carries the fault code.
                throw new Exception(faultString.Element("value").Value.Trim());
            }
            return Oku(response.Element("params").Element("param").Element("value"), method.ReturnType);
        }

        static XElement Yaz(object o)
        {
            object icerik;
            if (o is string) icerik = new XElement("string", o);
            else if (o is int) icerik = new XElement("i4", o);
            else if (o is bool) icerik = new XElement("boolean", (bool)o ? 1 : 0);
            else if (o is DateTime) icerik = new XElement("dateTime.iso8601", ((DateTime)o).ToString(TarihBicimi, CultureInfo.InvariantCulture));
            else if (o is byte[]) icerik = new XElement("base64", Convert.ToBase64String((byte[])o));
            else if (o is Array) icerik = new XElement("array", new XElement("data", ((Array)o).Cast<object>().Select(Yaz)));
            else
            {
                XElement yapi = new XElement("struct");
                foreach (FieldInfo f in o.GetType().GetFields())
                {
                    object deger = f.GetValue(o);
                    if (deger != null) yapi.Add(new XElement("member", new XElement("name", f.Name), Yaz(deger)));
                    else if (!Yoksay(o.GetType())) throw new Exception("Struct member " + f.Name + " is null");
                }
                icerik = yapi;
            }
            return new XElement("value", icerik);
        }

        static object Oku(XElement value, Type t)
        {
            XElement tip = value.Elements().FirstOrDefault();
            string metin = tip == null ? value.Value : tip.Value;
            if (t == typeof(byte[])) return Convert.FromBase64String(metin);
            if (t.IsArray)
            {
                XElement[] ogeler = tip.Element("data").Elements("value").ToArray();
                Array dizi = Array.CreateInstance(t.GetElementType(), ogeler.Length);
                for (int i = 0; i < ogeler.Length; i++) dizi.SetValue(Oku(ogeler[i], t.GetElementType()), i);
                return dizi;
            }
            if (t == typeof(bool)) return metin.Trim() == "1" || metin.Trim() == "true";
            if (t == typeof(DateTime)) return DateTime.ParseExact(metin.Trim().TrimEnd('Z'), TarihBicimi, CultureInfo.InvariantCulture);
            if (tip == null || tip.Name != "struct") return Convert.ChangeType(metin, t, CultureInfo.InvariantCulture);
            object sonuc = Activator.CreateInstance(t);
            foreach (FieldInfo f in t.GetFields())
            {
                XElement uye = tip.Elements("member").FirstOrDefault(m => m.Element("name").Value == f.Name);
                if (uye != null) f.SetValue(sonuc, Oku(uye.Element("value"), f.FieldType));
                else if (!Yoksay(t)) throw new Exception("Struct member " + f.Name + " is missing from the answer");
            }
            return sonuc;
        }

        static bool Yoksay(Type t)
        {
            XmlRpcMissingMappingAttribute attr = t.GetCustomAttribute<XmlRpcMissingMappingAttribute>();
            return attr != null && attr.Action == MappingAction.Ignore;
        }
    }

    public static class XmlRpcProxyGen
    {
        static readonly ModuleBuilder modul = AppDomain.CurrentDomain.DefineDynamicAssembly(
            new AssemblyName("XmlRpcProxies"), AssemblyBuilderAccess.Run).DefineDynamicModule("XmlRpcProxies");
        static readonly Dictionary<Type, Type> turler = new Dictionary<Type, Type>();

        /// <summary>
        /// Returns an XmlRpcClientProtocol that implements the interface: each of its methods calls
        /// the remote method that the interface method's [XmlRpcMethod] attribute names.
        /// </summary>
        public static object Create(Type itf)
        {
            lock (turler)
            {
                Type tur;
                if (!turler.TryGetValue(itf, out tur)) turler[itf] = tur = Olustur(itf);
                return Activator.CreateInstance(tur);
            }
        }

        static Type Olustur(Type itf)
        {
            TypeBuilder tb = modul.DefineType(itf.Name + "Proxy", TypeAttributes.Public, typeof(XmlRpcClientProtocol), new[] { itf });
            foreach (MethodInfo m in itf.GetMethods())
            {
                Type[] parametreler = m.GetParameters().Select(p => p.ParameterType).ToArray();
                MethodBuilder mb = tb.DefineMethod(m.Name, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final
                    | MethodAttributes.HideBySig | MethodAttributes.NewSlot, m.ReturnType, parametreler);
                mb.SetCustomAttribute(new CustomAttributeBuilder(typeof(XmlRpcMethodAttribute).GetConstructor(new[] { typeof(string) }),
                    new object[] { m.GetCustomAttribute<XmlRpcMethodAttribute>().Method }));
                ILGenerator il = mb.GetILGenerator();
                il.Emit(OpCodes.Ldarg_0);
                il.Emit(OpCodes.Ldstr, m.Name);
                il.Emit(OpCodes.Ldc_I4, parametreler.Length);
                il.Emit(OpCodes.Newarr, typeof(object));
                for (int i = 0; i < parametreler.Length; i++)
                {
                    il.Emit(OpCodes.Dup);
                    il.Emit(OpCodes.Ldc_I4, i);
                    il.Emit(OpCodes.Ldarg, i + 1);
                    if (parametreler[i].IsValueType) il.Emit(OpCodes.Box, parametreler[i]);
                    il.Emit(OpCodes.Stelem_Ref);
                }
                il.Emit(OpCodes.Call, typeof(XmlRpcClientProtocol).GetMethod("Invoke"));
                il.Emit(OpCodes.Unbox_Any, m.ReturnType);
                il.Emit(OpCodes.Ret);
            }
            return tb.CreateType();
        }
    }
}
