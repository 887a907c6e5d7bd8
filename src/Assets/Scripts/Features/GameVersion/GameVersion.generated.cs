/*
 * Declares the meta components for the installed version, the newest and previous published
 * versions, and the date after which the newest version is forced. Also holds derived flags saying
 * whether the installed version is newest and whether it is supported. Only GameVersionComponent
 * is unique.
 */
using System;
using Entitas;
using Entitas.CodeGeneration.Attributes;

namespace Zalvevex.GameVersion
{
 [Meta, Unique]
 public class GameVersionComponent : IComponent {
     public String value;
 }
 
 [Meta]
 public class IsGameVersionSupportedComponent : IComponent {
     public Boolean value;
 }
 
 [Meta]
 public class IsNewestVersionComponent : IComponent {
     public Boolean value;
 }
 
 [Meta]
 public class NewestVersionComponent : IComponent {
     public String value;
 }
 
 [Meta]
 public class NewestVersionForceDateComponent : IComponent {
     public DateTime value;
 }
 
 [Meta]
 public class PreviousVersionComponent : IComponent {
     public String value;
 }
}
