// Replaces the part of Spring.NET (IoC container, not served by any registry) that the program
// uses: ContextRegistry.GetContext() and IApplicationContext.GetObject(string). The objects come
// from the program's own config, section <spring>, one <object id="name" type="Type, Assembly"/>
// per object; each GetObject creates a new instance of that type with its public constructor.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using Spring.Objects.Factory;

namespace Spring.Context
{
    public interface IApplicationContext
    {
        object GetObject(string name);
    }
}

namespace Spring.Objects.Factory
{
    /// <summary>No object of that name is defined in the context.</summary>
    public class NoSuchObjectDefinitionException : Exception
    {
        public NoSuchObjectDefinitionException(string name)
            : base("No object named '" + name + "' is defined") { }
    }
}

namespace Spring.Context.Support
{
    /// <summary>Reads the &lt;spring&gt; config section: its object id → type entries.</summary>
    public class ObjectsSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            var types = new Dictionary<string, string>();
            foreach (XmlNode node in section.SelectNodes("object"))
                types.Add(node.Attributes["id"].Value, node.Attributes["type"].Value);
            return types;
        }
    }

    public class XmlApplicationContext : IApplicationContext
    {
        private readonly Dictionary<string, string> types;

        public XmlApplicationContext(Dictionary<string, string> types)
        {
            this.types = types;
        }

        public object GetObject(string name)
        {
            string typeName;
            if (!types.TryGetValue(name, out typeName))
                throw new NoSuchObjectDefinitionException(name);
            return Activator.CreateInstance(Type.GetType(typeName, true));
        }
    }

    public static class ContextRegistry
    {
        private static IApplicationContext context;

        public static IApplicationContext GetContext()
        {
            if (context == null)
            {
                var types = (Dictionary<string, string>)ConfigurationManager.GetSection("spring");
                if (types == null)
                    throw new ConfigurationErrorsException("The <spring> config section is missing");
                context = new XmlApplicationContext(types);
            }
            return context;
        }
    }
}
