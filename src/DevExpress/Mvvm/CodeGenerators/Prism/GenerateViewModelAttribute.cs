/*
 * Class-only attribute with two boolean switches, both false unless set, and no logic.
 */
using System;

namespace DevExpress.Mvvm.CodeGenerators.Prism {
    [AttributeUsage(AttributeTargets.Class)]
    class GenerateViewModelAttribute : Attribute {
        public bool ImplementINotifyPropertyChanging { get; set; }
        public bool ImplementIActiveAware { get; set; }
    }
}
