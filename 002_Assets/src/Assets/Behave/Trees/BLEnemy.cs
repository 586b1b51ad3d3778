/*
 * Maps enemy behaviour-tree kinds to tree classes in both directions and sets the integer id
 * ranges for actions and decorators. InstantiateTree builds a tree bound to an agent from a
 * TreeType, and Type recovers the TreeType from an existing tree, so both must change together
 * when a tree is added. Action ids 1 to 10 and decorator ids 11 to 13 do not overlap, so IsAction
 * and IsDecorator can classify any int.
 */
using Behave.Runtime;

public class BLEnemy
{
   #region Trees
   public enum TreeType
   {
      Enemy_Default,
      Enemy_Patrol,
      Enemy_Attack,
      Enemy_AttackTarget,
      Enemy_GoToTarget,
      Unknown,
   }
   
   public static Tree InstantiateTree(TreeType treeType, IAgent agent)
   {
      switch(treeType)
      {
         case TreeType.Enemy_Default:
            return new BTEnemyC0T0(agent);
         case TreeType.Enemy_Patrol:
            return new BTEnemyC0T1(agent);
         case TreeType.Enemy_Attack:
            return new BTEnemyC0T2(agent);
         case TreeType.Enemy_AttackTarget:
            return new BTEnemyC0T3(agent);
         case TreeType.Enemy_GoToTarget:
            return new BTEnemyC0T4(agent);
      }
      // Reached for TreeType.Unknown or any undefined value, so callers get null instead of a
      // tree.
      return null;
   }
   
   public static TreeType Type(Tree tree)
   {
      if(tree is BTEnemyC0T0)
         return TreeType.Enemy_Default;
      if(tree is BTEnemyC0T1)
         return TreeType.Enemy_Patrol;
      if(tree is BTEnemyC0T2)
         return TreeType.Enemy_Attack;
      if(tree is BTEnemyC0T3)
         return TreeType.Enemy_AttackTarget;
      if(tree is BTEnemyC0T4)
         return TreeType.Enemy_GoToTarget;
      // Also returned for a null tree, because every is check fails on null.
      return TreeType.Unknown;
   }
   #endregion Trees
   #region Actions
   public enum ActionType
   {
      GoToPatrolTarget = 1,
      LookAround = 2,
      Warning = 3,
      GoToShootDistance = 4,
      GoAwayDanger = 5,
      Shoot = 6,
      GoToAttackTarget = 7,
      ShootAttackTarget = 8,
      GoToTarget = 9,
      Unknown = 10,
   }

   public static bool IsAction(int id)
   {
      // Includes Unknown = 10, so that id counts as an action.
      return id >= 1 && id <= 10;
   }
   #endregion Actions
   #region Decorators
   public enum DecoratorType
   {
      NoShootDistance = 11,
      ShootDistance = 12,
      Unknown = 13,
   }

   public static bool IsDecorator(int id)
   {
      // Includes Unknown = 13, so that id counts as a decorator.
      return id >= 11 && id <= 13;
   }
   #endregion Decorators
   #region Contexts
   public enum ContextType
   {
      Unknown = 0,
   }
   #endregion Contexts
   #region Priorities
   public enum PriorityType
   {
      PriorityOutput1 = 0,
      PriorityOutput2 = 1,
      PriorityOutput3 = 2,
      PriorityOutput4 = 3,
      Unknown = 4,
   }
   #endregion Priorities
}
