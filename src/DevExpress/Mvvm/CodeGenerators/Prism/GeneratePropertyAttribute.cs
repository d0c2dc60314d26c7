/*
 * Field-only attribute holding a virtual flag, changing and changed method names and a setter
 * access modifier, without logic.
 */
using System;

namespace DevExpress.Mvvm.CodeGenerators.Prism {
    [AttributeUsage(AttributeTargets.Field)]
    class GeneratePropertyAttribute : Attribute {
        public bool IsVirtual { get; set; }
        public string OnChangedMethod { get; set; }
        public string OnChangingMethod { get; set; }
        public AccessModifier SetterAccessModifier { get; set; }
    }
}
