/*
 * Method-only attribute that stores plain strings: a name, a can-execute method name and observed
 * property names. It has no logic of its own.
 */
using System;

namespace DevExpress.Mvvm.CodeGenerators.Prism {
    [AttributeUsage(AttributeTargets.Method)]
    class GenerateCommandAttribute : Attribute {
        public string ObservesCanExecuteProperty { get; set; }
        public string[] ObservesProperties { get; set; }
        public string CanExecuteMethod { get; set; }
        public string Name { get; set; }
        public GenerateCommandAttribute() {
        }
    }
}
