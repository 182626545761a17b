// Unity 5 keeps the lifetime managers (ContainerControlledLifetimeManager) in their own namespace,
// which the older container the files were written for had in Microsoft.Practices.Unity.
global using Unity.Lifetime;
