// Stand-in for the automation host's plug-in SDK (not to be had): the attributes that the plug-in
// puts on its work class, its parameters and its activities. The Localized ones give the text under
// their key in the Properties.Resources of the named type's assembly.
using System;
using System.ComponentModel;
using System.Resources;

namespace XHEPluginsCommon.Attributes
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WorkClassAttribute : Attribute { }

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class CodeGenerationAttribute : Attribute
    {
        public CodeGenerationAttribute(string group) => Group = group;

        public string Group { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class CodeGenerationActivityParameterAttribute : Attribute
    {
        public CodeGenerationActivityParameterAttribute(bool optional) => Optional = optional;

        public bool Optional { get; }
    }

    [AttributeUsage(AttributeTargets.Parameter)]
    public sealed class FilePathAttribute : Attribute { }

    internal static class LocalizedText
    {
        internal static string Get(string key, Type type)
            => new ResourceManager(type.Assembly.GetName().Name + ".Properties.Resources", type.Assembly).GetString(key);
    }

    public sealed class LocalizedPluginDisplayNameAttribute : Attribute
    {
        public LocalizedPluginDisplayNameAttribute(string key, Type type) => DisplayName = LocalizedText.Get(key, type);

        public string DisplayName { get; }
    }

    public sealed class LocalizedCategoryAttribute : CategoryAttribute
    {
        public LocalizedCategoryAttribute(string key, Type type) : base(LocalizedText.Get(key, type)) { }
    }

    public sealed class LocalizedDisplayNameAttribute : DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string key, Type type) : base(LocalizedText.Get(key, type)) { }
    }

    public sealed class LocalizedDescriptionAttribute : DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string key, Type type) : base(LocalizedText.Get(key, type)) { }
    }
}
