namespace DevExpress.Mvvm.CodeGenerators.Prism {
    /// <summary>
    /// The access that GeneratePropertyAttribute.SetterAccessModifier gives a generated setter.
    /// </summary>
    enum AccessModifier {
        Public,
        Private,
        Protected,
        Internal,
        ProtectedInternal,
        PrivateProtected,
    }
}
