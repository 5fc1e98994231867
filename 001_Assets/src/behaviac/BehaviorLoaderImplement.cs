/*
 * Registers with the behaviac runtime the agent classes, the methods and property a behavior tree
 * may call on them, and the value types the trees may use. Load builds an AgentMeta for each of
 * the three agent classes and stores it in the static AgentMeta._AgentMetas_ table under a numeric
 * key. It then fills each meta with wrappers keyed by numeric ids; the wrappers are lambdas that
 * cast the running Agent and call into Agent, PlayerAIAgent or MatchAIAgent. The nested classes
 * wrap the Agent list helpers that take arguments: their Load parses the argument strings once,
 * and their Run resolves those arguments against the running agent and calls the helper. UnLoad
 * reverses the type-name and instance-name registrations that Load makes, using the same names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
namespace behaviac
{
	/// <summary>
	/// Overrides Load and UnLoad of BehaviorLoader. All of its state is written into statics on
	/// AgentMeta, ComparerRegister and Agent, so the loader instance itself holds nothing between
	/// the two calls.
	/// </summary>
	public class BehaviorLoaderImplement : BehaviorLoader
	{
		/// <summary>
		/// A Vector3 constant whose three components are each parsed by AgentMeta.ParseProperty.
		/// The result is stored in the base-class _value and rebuilt on every Run, so a component
		/// that reads an agent value follows that value from call to call.
		/// </summary>
		private class CInstanceConst_UnityEngine_Vector3 : CInstanceConst<UnityEngine.Vector3>
		{
			/// <summary>
			/// Declared as IInstanceMember but always assigned a CInstanceMember&lt;float&gt; by
			/// the constructor, which is why Run casts back before reading.
			/// </summary>
			private IInstanceMember _x = null;
			private IInstanceMember _y = null;
			private IInstanceMember _z = null;
			/// <summary>
			/// Both typeName and valueStr are also handed to the base constructor. Only the tokens
			/// of valueStr are parsed here, one per component. If a token splits into more than
			/// three parts, the extra parts are ignored.
			/// </summary>
			public CInstanceConst_UnityEngine_Vector3(string typeName, string valueStr) : base(typeName, valueStr)
			{
				// The token list is read at indices 0 to 2, so at least three tokens are
				// required; a shorter list throws at construction rather than at run time.
				System.Collections.Generic.List<string> parts = StringUtils.SplitTokensForStruct(valueStr);
				// The explicit cast requires ParseProperty to yield a CInstanceMember<float>. Any
				// other kind of member makes the constructor throw InvalidCastException, so a bad
				// component fails when the constant is built rather than later.
				this._x = (CInstanceMember<System.Single>)(AgentMeta.ParseProperty<System.Single>(parts[0]));
				this._y = (CInstanceMember<System.Single>)(AgentMeta.ParseProperty<System.Single>(parts[1]));
				this._z = (CInstanceMember<System.Single>)(AgentMeta.ParseProperty<System.Single>(parts[2]));
			}
			/// <summary>
			/// Reads each component against the given agent and writes it into the matching field
			/// of _value. The fields are written in place, so _value keeps its last result until
			/// the next Run. For example, if _y reads an agent float that is 4.5 at this call,
			/// _value.y becomes 4.5 and stays at 4.5 even if the agent's float later changes, until
			/// Run is called again.
			/// </summary>
			public override void Run(Agent self)
			{
				// Each component is read on its own, in x, y, z order. One component's read does
				// not depend on the others, so their order only matters if a getter has side
				// effects.
				this._value.x = ((CInstanceMember<System.Single>)(_x)).GetValue(self);
				this._value.y = ((CInstanceMember<System.Single>)(_y)).GetValue(self);
				this._value.z = ((CInstanceMember<System.Single>)(_z)).GetValue(self);
			}
		}
		/// <summary>
		/// Wraps Agent.VectorAdd for trees that call it with a list argument and an element
		/// argument. The no-argument constructor makes the prototype instance that Load registers.
		/// </summary>
		private class CMethod_behaviac_Agent_VectorAdd : CAgentMethodVoidBase
		{
			/// <summary>
			/// Hold the parsed arguments. They stay null until Load runs, and Run dereferences them
			/// without a check, so Run before Load throws NullReferenceException.
			/// </summary>
			private IInstanceMember _param0 = null;
			private IInstanceMember _param1 = null;
			public CMethod_behaviac_Agent_VectorAdd()
			{ }
			/// <summary>
			/// The body is empty, so a copy gets only what the base copy constructor copies. Its
			/// _param0 and _param1 start as null and need their own Load before Run.
			/// </summary>
			public CMethod_behaviac_Agent_VectorAdd(CMethod_behaviac_Agent_VectorAdd rhs) : base(rhs)
			{ }
			/// <summary>
			/// Returns a fresh wrapper built by the copy constructor. The parsed arguments of this
			/// instance are not carried over.
			/// </summary>
			public override IMethod Clone()
			{
				return new CMethod_behaviac_Agent_VectorAdd(this);
			}
			/// <summary>
			/// Records the instance string in the base-class _instance and parses the arguments by
			/// position. paramStrs must hold at least two entries: the first is parsed as an IList,
			/// the second as an Object. With fewer entries, indexing throws
			/// IndexOutOfRangeException during Load.
			/// </summary>
			public override void Load(string instance, string[] paramStrs)
			{
				this._instance = instance;
				this._param0 = (AgentMeta.ParseProperty<System.Collections.IList>(paramStrs[0]));
				this._param1 = (AgentMeta.ParseProperty<System.Object>(paramStrs[1]));
			}
			/// <summary>
			/// Resolves both arguments on every call, so a list or value changed by the agent
			/// between ticks is seen on the next Run. The helper's own handling of null or missing
			/// elements is not decided here.
			/// </summary>
			public override void Run(Agent self)
			{
				// GetValueObject returns object, and the cast makes a non-list value throw
				// InvalidCastException. A null value passes the cast unchanged and goes to the
				// helper as null.
				System.Collections.IList param0 = (System.Collections.IList)(_param0.GetValueObject(self));
				System.Object param1 = _param1.GetValueObject(self);
				Agent.VectorAdd(param0, param1);
			}
		}
		/// <summary>
		/// Wraps Agent.VectorClear, which takes a single list argument. It follows the same
		/// construct, Clone, Load and Run pattern as the VectorAdd wrapper.
		/// </summary>
		private class CMethod_behaviac_Agent_VectorClear : CAgentMethodVoidBase
		{
			private IInstanceMember _param0 = null;
			public CMethod_behaviac_Agent_VectorClear()
			{ }
			public CMethod_behaviac_Agent_VectorClear(CMethod_behaviac_Agent_VectorClear rhs) : base(rhs)
			{ }
			public override IMethod Clone()
			{
				return new CMethod_behaviac_Agent_VectorClear(this);
			}
			/// <summary>
			/// Only paramStrs[0] is read, so an array with one entry is enough. Any extra entries
			/// are ignored.
			/// </summary>
			public override void Load(string instance, string[] paramStrs)
			{
				this._instance = instance;
				this._param0 = (AgentMeta.ParseProperty<System.Collections.IList>(paramStrs[0]));
			}
			/// <summary>
			/// The list is re-read from the agent on each call before it is cleared, so the list
			/// currently referenced is the one affected.
			/// </summary>
			public override void Run(Agent self)
			{
				System.Collections.IList param0 = (System.Collections.IList)(_param0.GetValueObject(self));
				Agent.VectorClear(param0);
			}
		}
		/// <summary>
		/// Wraps Agent.VectorContains. It derives from CAgentMethodBase&lt;bool&gt;, so the result
		/// is kept in the base-class _returnValue for whoever reads it after Run.
		/// </summary>
		private class CMethod_behaviac_Agent_VectorContains : CAgentMethodBase<System.Boolean>
		{
			private IInstanceMember _param0 = null;
			private IInstanceMember _param1 = null;
			public CMethod_behaviac_Agent_VectorContains()
			{ }
			public CMethod_behaviac_Agent_VectorContains(CMethod_behaviac_Agent_VectorContains rhs) : base(rhs)
			{ }
			public override IMethod Clone()
			{
				return new CMethod_behaviac_Agent_VectorContains(this);
			}
			/// <summary>
			/// Needs two entries in paramStrs, parsed like VectorAdd's: the list first, then the
			/// element to look for.
			/// </summary>
			public override void Load(string instance, string[] paramStrs)
			{
				this._instance = instance;
				this._param0 = (AgentMeta.ParseProperty<System.Collections.IList>(paramStrs[0]));
				this._param1 = (AgentMeta.ParseProperty<System.Object>(paramStrs[1]));
			}
			/// <summary>
			/// The list and the element are both resolved for this call. The boolean answer
			/// overwrites the previous _returnValue.value, so only the latest call's result is
			/// kept.
			/// </summary>
			public override void Run(Agent self)
			{
				System.Collections.IList param0 = (System.Collections.IList)(_param0.GetValueObject(self));
				System.Object param1 = _param1.GetValueObject(self);
				this._returnValue.value = Agent.VectorContains(param0, param1);
			}
		}
		/// <summary>
		/// Wraps Agent.VectorLength, an int-returning helper, with the result stored in
		/// _returnValue.
		/// </summary>
		private class CMethod_behaviac_Agent_VectorLength : CAgentMethodBase<System.Int32>
		{
			private IInstanceMember _param0 = null;
			public CMethod_behaviac_Agent_VectorLength()
			{ }
			public CMethod_behaviac_Agent_VectorLength(CMethod_behaviac_Agent_VectorLength rhs) : base(rhs)
			{ }
			public override IMethod Clone()
			{
				return new CMethod_behaviac_Agent_VectorLength(this);
			}
			/// <summary>
			/// One list argument is parsed from paramStrs[0]. Later entries are not read.
			/// </summary>
			public override void Load(string instance, string[] paramStrs)
			{
				this._instance = instance;
				this._param0 = (AgentMeta.ParseProperty<System.Collections.IList>(paramStrs[0]));
			}
			/// <summary>
			/// The list is looked up anew on each call, and the count goes into _returnValue.value,
			/// replacing any earlier count.
			/// </summary>
			public override void Run(Agent self)
			{
				System.Collections.IList param0 = (System.Collections.IList)(_param0.GetValueObject(self));
				this._returnValue.value = Agent.VectorLength(param0);
			}
		}
		/// <summary>
		/// Wraps Agent.VectorRemove, which takes a list and an element. It has the same
		/// two-argument Load as VectorAdd and returns no value.
		/// </summary>
		private class CMethod_behaviac_Agent_VectorRemove : CAgentMethodVoidBase
		{
			private IInstanceMember _param0 = null;
			private IInstanceMember _param1 = null;
			public CMethod_behaviac_Agent_VectorRemove()
			{ }
			public CMethod_behaviac_Agent_VectorRemove(CMethod_behaviac_Agent_VectorRemove rhs) : base(rhs)
			{ }
			public override IMethod Clone()
			{
				return new CMethod_behaviac_Agent_VectorRemove(this);
			}
			public override void Load(string instance, string[] paramStrs)
			{
				this._instance = instance;
				this._param0 = (AgentMeta.ParseProperty<System.Collections.IList>(paramStrs[0]));
				this._param1 = (AgentMeta.ParseProperty<System.Object>(paramStrs[1]));
			}
			/// <summary>
			/// Both arguments are resolved against the running agent, then the helper is called.
			/// Nothing is stored on the wrapper, so repeated Runs keep no state between them.
			/// </summary>
			public override void Run(Agent self)
			{
				System.Collections.IList param0 = (System.Collections.IList)(_param0.GetValueObject(self));
				System.Object param1 = _param1.GetValueObject(self);
				Agent.VectorRemove(param0, param1);
			}
		}
		public BehaviorLoaderImplement()
		{ }
		/// <summary>
		/// Sets the total signature, then fills one meta each for Agent, PlayerAIAgent and
		/// MatchAIAgent, then registers type names, comparers and the "matchInstance" name. It
		/// returns true on every path; any failure inside appears as an exception, not as false.
		/// </summary>
		public override bool Load()
		{
			// A fixed constant written to a static of AgentMeta before any meta is built. Its
			// meaning is not defined in this code.
			AgentMeta.TotalSignature = 490585074u;
			{
				// Agent
				AgentMeta meta = new AgentMeta(24743406u);
				// The meta goes into the shared static table before its methods are added. Because
				// the table and the local variable refer to the same object, the RegisterMethod
				// calls that follow fill the entry in the table.
				AgentMeta._AgentMetas_[2436498804u] = meta;
				// Method 0
				{
					// LogMessage is static and takes only a string, so this lambda needs no agent
					// cast. All three metas register it under the same id, each with its own
					// wrapper object.
					CAgentStaticMethodVoid<System.String>.FunctionPointer functionPointer = (string param0) => { Agent.LogMessage(param0); };
					CAgentStaticMethodVoid<System.String> method = new CAgentStaticMethodVoid<System.String>(functionPointer);
					meta.RegisterMethod(1045109914u, method);
				}
				// Method 1
				{
					// Registers an instance that has no parsed arguments. Arguments come only from
					// a Load call on this object or on a clone of it.
					CMethod_behaviac_Agent_VectorAdd method = new CMethod_behaviac_Agent_VectorAdd();
					// The five list-helper ids are reused unchanged in the PlayerAIAgent and
					// MatchAIAgent metas, so the same id reaches the same helper through any of
					// the three agent types.
					meta.RegisterMethod(2521019022u, method);
				}
				// Method 2
				{
					CMethod_behaviac_Agent_VectorClear method = new CMethod_behaviac_Agent_VectorClear();
					meta.RegisterMethod(2306090221u, method);
				}
				// Method 3
				{
					CMethod_behaviac_Agent_VectorContains method = new CMethod_behaviac_Agent_VectorContains();
					meta.RegisterMethod(3483755530u, method);
				}
				// Method 4
				{
					CMethod_behaviac_Agent_VectorLength method = new CMethod_behaviac_Agent_VectorLength();
					meta.RegisterMethod(505785840u, method);
				}
				// Method 5
				{
					CMethod_behaviac_Agent_VectorRemove method = new CMethod_behaviac_Agent_VectorRemove();
					meta.RegisterMethod(502968959u, method);
				}
			}
			{
				// PlayerAIAgent
				AgentMeta meta = new AgentMeta(4076503776u);
				// The PlayerAIAgent meta has its own constructor value and table key, different
				// from the Agent meta, and receives one member property and 59 methods.
				AgentMeta._AgentMetas_[1600495818u] = meta;
				// MemberProperty 0
				{
					// Both lambdas cast the given Agent to PlayerAIAgent. Used on any other agent
					// type, they throw InvalidCastException rather than reading or writing
					// anything.
					CMemberProperty<UnityEngine.Vector3>.SetFunctionPointer setFunctionPointer = (behaviac.Agent self, UnityEngine.Vector3 value) => { ((PlayerAIAgent)(self))._set_destPos(value); };
					CMemberProperty<UnityEngine.Vector3>.GetFunctionPointer getFunctionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self))._get_destPos(); };
					// The string "destPos" is passed with the two accessors. The numeric id at
					// registration is what the meta is keyed on.
					CMemberProperty<UnityEngine.Vector3> method = new CMemberProperty<UnityEngine.Vector3>("destPos", setFunctionPointer, getFunctionPointer);
					// Member properties go through RegisterMemberProperty, apart from the method
					// registrations that follow.
					meta.RegisterMemberProperty(2229725404u, method);
				}
				// Method 0
				{
					// Every CAgentMethod<T> below wraps a parameterless PlayerAIAgent method, and
					// T is that method's return type: EBTStatus, bool, float, int, Vector3, or one
					// of the enums registered near the end of Load.
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).AskBall(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1997656009u, method);
				}
				// Method 1
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Block(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(2413345720u, method);
				}
				// Method 2
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Break(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1009886801u, method);
				}
				// Method 3
				{
					// The bool-returning wrappers start here and run through Method 20. They
					// differ only in the called method and the id.
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckAttachBall(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(3317856859u, method);
				}
				// Method 4
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckBreakRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2376855223u, method);
				}
				// Method 5
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckCanAI(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2660389503u, method);
				}
				// Method 6
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckCanMove(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(566006893u, method);
				}
				// Method 7
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckDisturbRelateBall(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(791101180u, method);
				}
				// Method 8
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckDiveRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2021520634u, method);
				}
				// Method 9
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckFreeDunkRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(1930402867u, method);
				}
				// Method 10
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckFreeShootRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(3926323869u, method);
				}
				// Method 11
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckHasDefender(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(3609465009u, method);
				}
				// Method 12
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckHasDisturb(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(515869829u, method);
				}
				// Method 13
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckHoldShootRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2391901416u, method);
				}
				// Method 14
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckInterPassRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2551523021u, method);
				}
				// Method 15
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckInterShootRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2149880021u, method);
				}
				// Method 16
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckIsFarestBasket(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(2142665636u, method);
				}
				// Method 17
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckMarkPlayerHasBall(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(954298369u, method);
				}
				// Method 18
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckMoveMoreRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(3939066170u, method);
				}
				// Method 19
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckMoveRandomRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(389565142u, method);
				}
				// Method 20
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).CheckStealRate(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(735595859u, method);
				}
				// Method 21
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).DashMoveToBall(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(2520205820u, method);
				}
				// Method 22
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).DashMoveToMarkPos(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1912572029u, method);
				}
				// Method 23
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Dive(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(2635792891u, method);
				}
				// Method 24
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Dunk(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(190985882u, method);
				}
				// Method 25
				{
					// The float-returning wrappers use CAgentMethod<float> so the tree receives a
					// float and not an object.
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetBasketDist(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(188479617u, method);
				}
				// Method 26
				{
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetMarkPlayerDis(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(3981613874u, method);
				}
				// Method 27
				{
					// Methods returning Vector3 go through CAgentMethod<Vector3>. Vector3 is also
					// registered as a type, with a comparer, near the end of Load.
					CAgentMethod<UnityEngine.Vector3>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetMoveRandomPos(); };
					CAgentMethod<UnityEngine.Vector3> method = new CAgentMethod<UnityEngine.Vector3>(functionPointer);
					meta.RegisterMethod(4102733948u, method);
				}
				// Method 28
				{
					CAgentMethod<UnityEngine.Vector3>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetMoveToBallPos(); };
					CAgentMethod<UnityEngine.Vector3> method = new CAgentMethod<UnityEngine.Vector3>(functionPointer);
					meta.RegisterMethod(1984129033u, method);
				}
				// Method 29
				{
					CAgentMethod<UnityEngine.Vector3>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetMoveToBasketNetPos(); };
					CAgentMethod<UnityEngine.Vector3> method = new CAgentMethod<UnityEngine.Vector3>(functionPointer);
					meta.RegisterMethod(501121134u, method);
				}
				// Method 30
				{
					CAgentMethod<UnityEngine.Vector3>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetMoveToMarkerPos(); };
					CAgentMethod<UnityEngine.Vector3> method = new CAgentMethod<UnityEngine.Vector3>(functionPointer);
					meta.RegisterMethod(426824599u, method);
				}
				// Method 31
				{
					CAgentMethod<UnityEngine.Vector3>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetMoveToSFPos(); };
					CAgentMethod<UnityEngine.Vector3> method = new CAgentMethod<UnityEngine.Vector3>(functionPointer);
					meta.RegisterMethod(296814832u, method);
				}
				// Method 32
				{
					// The PlayerActionType result is an enum that gets its own type-name and
					// comparer registration at the end of Load.
					CAgentMethod<Assets.Scripts.Fight.Player.Action.PlayerActionType>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetPlayerActType(); };
					CAgentMethod<Assets.Scripts.Fight.Player.Action.PlayerActionType> method = new CAgentMethod<Assets.Scripts.Fight.Player.Action.PlayerActionType>(functionPointer);
					meta.RegisterMethod(2903474938u, method);
				}
				// Method 33
				{
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetPlayerBallXDist(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(1007344564u, method);
				}
				// Method 34
				{
					// GetPlayerPower is the only PlayerAIAgent method here that returns an int.
					CAgentMethod<System.Int32>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetPlayerPower(); };
					CAgentMethod<System.Int32> method = new CAgentMethod<System.Int32>(functionPointer);
					meta.RegisterMethod(3105889073u, method);
				}
				// Method 35
				{
					// TeamSide is also returned by two MatchAIAgent methods and is registered once
					// as a type for all of them.
					CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).GetTeamSide(); };
					CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide> method = new CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide>(functionPointer);
					meta.RegisterMethod(3388323075u, method);
				}
				// Method 36
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).HasPlayerAskball(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(3469806905u, method);
				}
				// Method 37
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Hold(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1965728961u, method);
				}
				// Method 38
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Idle(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(2253404977u, method);
				}
				// Method 39
				{
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).IdleWaitTime(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(3534106305u, method);
				}
				// Method 40
				{
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).JumpWait(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(1553897994u, method);
				}
				// Method 41
				{
					// The same static LogMessage wrapper as in the Agent meta is registered again,
					// so the id also resolves when it is looked up in the PlayerAIAgent meta.
					CAgentStaticMethodVoid<System.String>.FunctionPointer functionPointer = (string param0) => { Agent.LogMessage(param0); };
					CAgentStaticMethodVoid<System.String> method = new CAgentStaticMethodVoid<System.String>(functionPointer);
					meta.RegisterMethod(1045109914u, method);
				}
				// Method 42
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).MoveToBall(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1429947667u, method);
				}
				// Method 43
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).MoveToDes(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(3968028916u, method);
				}
				// Method 44
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).MoveToMarkPos(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(3978417948u, method);
				}
				// Method 45
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).PassToAskballPlayer(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(932128321u, method);
				}
				// Method 46
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).PassToFarest(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1777731741u, method);
				}
				// Method 47
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).PassToHero(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(647287744u, method);
				}
				// Method 48
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).PassToRandom(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1777819306u, method);
				}
				// Method 49
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).PickBall(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1536867780u, method);
				}
				// Method 50
				{
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).RandomMoveWaitTime(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(3504371310u, method);
				}
				// Method 51
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Rebound(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(2337502246u, method);
				}
				// Method 52
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Shoot(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(1989295036u, method);
				}
				// Method 53
				{
					CAgentMethod<EBTStatus>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((PlayerAIAgent)(self)).Steal(); };
					CAgentMethod<EBTStatus> method = new CAgentMethod<EBTStatus>(functionPointer);
					meta.RegisterMethod(884610056u, method);
				}
				// Method 54
				{
					// The list helpers are registered again with new prototype instances, so this
					// meta does not share wrapper objects with the Agent meta.
					CMethod_behaviac_Agent_VectorAdd method = new CMethod_behaviac_Agent_VectorAdd();
					meta.RegisterMethod(2521019022u, method);
				}
				// Method 55
				{
					CMethod_behaviac_Agent_VectorClear method = new CMethod_behaviac_Agent_VectorClear();
					meta.RegisterMethod(2306090221u, method);
				}
				// Method 56
				{
					CMethod_behaviac_Agent_VectorContains method = new CMethod_behaviac_Agent_VectorContains();
					meta.RegisterMethod(3483755530u, method);
				}
				// Method 57
				{
					CMethod_behaviac_Agent_VectorLength method = new CMethod_behaviac_Agent_VectorLength();
					meta.RegisterMethod(505785840u, method);
				}
				// Method 58
				{
					CMethod_behaviac_Agent_VectorRemove method = new CMethod_behaviac_Agent_VectorRemove();
					meta.RegisterMethod(502968959u, method);
				}
			}
			{
				// MatchAIAgent
				AgentMeta meta = new AgentMeta(3161058472u);
				// The MatchAIAgent meta holds nine MatchAIAgent methods plus the shared LogMessage
				// and list-helper entries, 15 methods in all.
				AgentMeta._AgentMetas_[2775930325u] = meta;
				// Method 0
				{
					// The lambdas in this block cast to MatchAIAgent, so an agent of another type
					// makes the call throw InvalidCastException.
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).CheckCanReoundBall(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(4260022540u, method);
				}
				// Method 1
				{
					// Returns a BallActionType enum, which is registered with its own comparer
					// near the end of Load.
					CAgentMethod<Assets.Scripts.Fight.Ball.Action.BallActionType>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetBallActType(); };
					CAgentMethod<Assets.Scripts.Fight.Ball.Action.BallActionType> method = new CAgentMethod<Assets.Scripts.Fight.Ball.Action.BallActionType>(functionPointer);
					meta.RegisterMethod(2295729796u, method);
				}
				// Method 2
				{
					CAgentMethod<Assets.Scripts.Fight.Player.Action.PlayerActionType>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetBallOwnerActType(); };
					CAgentMethod<Assets.Scripts.Fight.Player.Action.PlayerActionType> method = new CAgentMethod<Assets.Scripts.Fight.Player.Action.PlayerActionType>(functionPointer);
					meta.RegisterMethod(4048384776u, method);
				}
				// Method 3
				{
					CAgentMethod<System.Single>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetBallYPos(); };
					CAgentMethod<System.Single> method = new CAgentMethod<System.Single>(functionPointer);
					meta.RegisterMethod(4021340123u, method);
				}
				// Method 4
				{
					// Returns a MatchGamePhase enum, registered as a type and with a comparer at
					// the end of Load.
					CAgentMethod<Assets.Scripts.Fight.Match.Action.MatchGamePhase>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetGamePhase(); };
					CAgentMethod<Assets.Scripts.Fight.Match.Action.MatchGamePhase> method = new CAgentMethod<Assets.Scripts.Fight.Match.Action.MatchGamePhase>(functionPointer);
					meta.RegisterMethod(180152876u, method);
				}
				// Method 5
				{
					CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetHoldTeamSide(); };
					CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide> method = new CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide>(functionPointer);
					meta.RegisterMethod(2908448052u, method);
				}
				// Method 6
				{
					// Returns a MatchActType enum, registered as a type and with a comparer near
					// the end of Load.
					CAgentMethod<Assets.Scripts.Fight.Match.Action.MatchActType>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetMatchActType(); };
					CAgentMethod<Assets.Scripts.Fight.Match.Action.MatchActType> method = new CAgentMethod<Assets.Scripts.Fight.Match.Action.MatchActType>(functionPointer);
					meta.RegisterMethod(1355130621u, method);
				}
				// Method 7
				{
					CAgentMethod<System.Boolean>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetMatchCanMove(); };
					CAgentMethod<System.Boolean> method = new CAgentMethod<System.Boolean>(functionPointer);
					meta.RegisterMethod(993857622u, method);
				}
				// Method 8
				{
					CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide>.FunctionPointer functionPointer = (behaviac.Agent self) => { return ((MatchAIAgent)(self)).GetShootTeamSide(); };
					CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide> method = new CAgentMethod<Assets.Scripts.Fight.Logic.TeamSide>(functionPointer);
					meta.RegisterMethod(2957946667u, method);
				}
				// Method 9
				{
					// Same id and static call as the LogMessage entries in the other two metas.
					CAgentStaticMethodVoid<System.String>.FunctionPointer functionPointer = (string param0) => { Agent.LogMessage(param0); };
					CAgentStaticMethodVoid<System.String> method = new CAgentStaticMethodVoid<System.String>(functionPointer);
					meta.RegisterMethod(1045109914u, method);
				}
				// Method 10
				{
					// The last five entries repeat the list helpers under the shared ids, each
					// with a fresh prototype instance.
					CMethod_behaviac_Agent_VectorAdd method = new CMethod_behaviac_Agent_VectorAdd();
					meta.RegisterMethod(2521019022u, method);
				}
				// Method 11
				{
					CMethod_behaviac_Agent_VectorClear method = new CMethod_behaviac_Agent_VectorClear();
					meta.RegisterMethod(2306090221u, method);
				}
				// Method 12
				{
					CMethod_behaviac_Agent_VectorContains method = new CMethod_behaviac_Agent_VectorContains();
					meta.RegisterMethod(3483755530u, method);
				}
				// Method 13
				{
					CMethod_behaviac_Agent_VectorLength method = new CMethod_behaviac_Agent_VectorLength();
					meta.RegisterMethod(505785840u, method);
				}
				// Method 14
				{
					CMethod_behaviac_Agent_VectorRemove method = new CMethod_behaviac_Agent_VectorRemove();
					meta.RegisterMethod(502968959u, method);
				}
			}
			// The three agent classes are registered with their full type names as strings. UnLoad
			// must pass these exact strings to undo the registrations.
			AgentMeta.Register<Agent>("behaviac.Agent");
			AgentMeta.Register<PlayerAIAgent>("behaviac.PlayerAIAgent");
			AgentMeta.Register<MatchAIAgent>("behaviac.MatchAIAgent");
			AgentMeta.Register<behaviac.EBTStatus>("behaviac.EBTStatus");
			// Each enum, and Vector3, is registered twice: by name with AgentMeta and with a
			// matching CompareValue class in ComparerRegister. The agent classes get no comparer.
			ComparerRegister.RegisterType<behaviac.EBTStatus, CompareValue_behaviac_EBTStatus>();
			AgentMeta.Register<Assets.Scripts.Fight.Match.Action.MatchActType>("Assets.Scripts.Fight.Match.Action.MatchActType");
			ComparerRegister.RegisterType<Assets.Scripts.Fight.Match.Action.MatchActType, CompareValue_Assets_Scripts_Fight_Match_Action_MatchActType>();
			AgentMeta.Register<Assets.Scripts.Fight.Match.Action.MatchGamePhase>("Assets.Scripts.Fight.Match.Action.MatchGamePhase");
			ComparerRegister.RegisterType<Assets.Scripts.Fight.Match.Action.MatchGamePhase, CompareValue_Assets_Scripts_Fight_Match_Action_MatchGamePhase>();
			AgentMeta.Register<Assets.Scripts.Fight.Logic.TeamSide>("Assets.Scripts.Fight.Logic.TeamSide");
			ComparerRegister.RegisterType<Assets.Scripts.Fight.Logic.TeamSide, CompareValue_Assets_Scripts_Fight_Logic_TeamSide>();
			AgentMeta.Register<Assets.Scripts.Fight.Ball.Action.BallActionType>("Assets.Scripts.Fight.Ball.Action.BallActionType");
			ComparerRegister.RegisterType<Assets.Scripts.Fight.Ball.Action.BallActionType, CompareValue_Assets_Scripts_Fight_Ball_Action_BallActionType>();
			AgentMeta.Register<Assets.Scripts.Fight.Player.Action.PlayerActionType>("Assets.Scripts.Fight.Player.Action.PlayerActionType");
			ComparerRegister.RegisterType<Assets.Scripts.Fight.Player.Action.PlayerActionType, CompareValue_Assets_Scripts_Fight_Player_Action_PlayerActionType>();
			// Vector3 gets the same pair of registrations as the enums, with
			// CompareValue_UnityEngine_Vector3 as its comparer.
			AgentMeta.Register<UnityEngine.Vector3>("UnityEngine.Vector3");
			ComparerRegister.RegisterType<UnityEngine.Vector3, CompareValue_UnityEngine_Vector3>();
			// 注册 global / static 实例
			Agent.RegisterInstanceName<MatchAIAgent>("matchInstance");
			// Reached only when no registration has thrown.
			return true;
		}
		/// <summary>
		/// Reverses the ten AgentMeta.Register calls in the same order as Load, then the
		/// instance-name registration. Each call uses the same type argument and string as its
		/// counterpart in Load.
		/// </summary>
		public override bool UnLoad()
		{
			// The names here must match the strings given to Register in Load character for
			// character.
			AgentMeta.UnRegister<Agent>("behaviac.Agent");
			AgentMeta.UnRegister<PlayerAIAgent>("behaviac.PlayerAIAgent");
			AgentMeta.UnRegister<MatchAIAgent>("behaviac.MatchAIAgent");
			AgentMeta.UnRegister<behaviac.EBTStatus>("behaviac.EBTStatus");
			AgentMeta.UnRegister<Assets.Scripts.Fight.Match.Action.MatchActType>("Assets.Scripts.Fight.Match.Action.MatchActType");
			AgentMeta.UnRegister<Assets.Scripts.Fight.Match.Action.MatchGamePhase>("Assets.Scripts.Fight.Match.Action.MatchGamePhase");
			AgentMeta.UnRegister<Assets.Scripts.Fight.Logic.TeamSide>("Assets.Scripts.Fight.Logic.TeamSide");
			AgentMeta.UnRegister<Assets.Scripts.Fight.Ball.Action.BallActionType>("Assets.Scripts.Fight.Ball.Action.BallActionType");
			AgentMeta.UnRegister<Assets.Scripts.Fight.Player.Action.PlayerActionType>("Assets.Scripts.Fight.Player.Action.PlayerActionType");
			// Vector3 is unregistered last among the types, mirroring its place in Load.
			AgentMeta.UnRegister<UnityEngine.Vector3>("UnityEngine.Vector3");
			// 注销 global / static 实例
			Agent.UnRegisterInstanceName<MatchAIAgent>("matchInstance");
			// Like Load, UnLoad returns true on every path.
			return true;
		}
	}
}
