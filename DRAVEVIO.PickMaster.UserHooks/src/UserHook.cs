/*
 * Defines the serializable position records exchanged with user hooks and the hook interfaces that
 * produce or rework arrays of them. ItemPosition holds a pose (three coordinates, three angles), a
 * tag, a category and an object id, and ItemPosition2 adds five extra float values. The Adjustable
 * variants add a sort value and a type value that are read-only and can only be set through their
 * constructors. Generators hand back a fresh array through an out parameter, while adjusters
 * receive the caller's array by ref. HookMarshaller lets hooks live in another application domain
 * without their remoting lease expiring.
 */
using System;
using System.Runtime.CompilerServices;

namespace DRAVEVIO.PickMaster.UserHooks
{
	#region Structures

	[Serializable]
	public class ItemPosition
	{
		public float fXPos;
		public float fYPos;
		public float fZPos;

		public float fXAngle;
		public float fYAngle;
		public float fZAngle;

		public uint uiTag;

		public PositionCategory Category;

		public Guid ObjectId;

		public ItemPosition()
		{
		}

		/// <summary>
		/// Copies every field by value, so later edits to either object do not affect the other; a
		/// null item throws NullReferenceException.
		/// </summary>
		public ItemPosition(ItemPosition item)
		{
			fXPos = item.fXPos;
			fYPos = item.fYPos;
			fZPos = item.fZPos;

			fXAngle = item.fXAngle;
			fYAngle = item.fYAngle;
			fZAngle = item.fZAngle;

			uiTag = item.uiTag;

			Category = item.Category;
			ObjectId = item.ObjectId;
		}

		public override string ToString()
		{
			// Angles and ObjectId are left out; coordinates get one decimal, so fXPos 1.26 prints
			// as "1.3", and Category prints its enum name, such as "Rejected".
			return string.Format("ItemPosition at [{0:0.0},{1:0.0},{2:0.0}], Category: {3}, Tag: {4}",
				fXPos, fYPos, fZPos, Category.ToString("G"), uiTag);
		}
	}
	[Serializable]
	public class ItemPosition2 : ItemPosition
	{
		public float fVal1;
		public float fVal2;
		public float fVal3;
		public float fVal4;
		public float fVal5;

		public ItemPosition2() : base(){}
		public ItemPosition2(ItemPosition2 item) : base(item)
		{
			fVal1 = item.fVal1;
			fVal2 = item.fVal2;
			fVal3 = item.fVal3;
			fVal4 = item.fVal4;
			fVal5 = item.fVal5;
		}

		public override string ToString()
		{
			// The five extra values use default float formatting, without the one-decimal rounding
			// applied to the coordinates.
			return string.Format("ItemPosition2 at [{0:0.0},{1:0.0},{2:0.0}], Category: {3}, Tag: {4}, {5}, {6}, {7}, {8}, {9}",
				fXPos, fYPos, fZPos, Category.ToString("G"), uiTag, fVal1, fVal2, fVal3, fVal4, fVal5);
		}
	}

	[Serializable]
	public sealed class AdjustablePosition : ItemPosition
	{
		float fSortValue;
		int iType;

		public AdjustablePosition()
		{
			fSortValue = 0.0f;
			iType = 0;
		}
		/// <summary>
		/// Only the sort and type values are set; the pose stays at zero, Category at Accepted and
		/// ObjectId at Guid.Empty.
		/// </summary>
		public AdjustablePosition(float fSortValue, int iType)
		{
			this.fSortValue = fSortValue;
			this.iType = iType;
		}
		/// <summary>
		/// The implicit base() call leaves the inherited fields at their defaults, so each one is
		/// copied here along with the sort and type values.
		/// </summary>
		public AdjustablePosition(AdjustablePosition pos)
		{
			fXPos = pos.fXPos;
			fYPos = pos.fYPos;
			fZPos = pos.fZPos;

			fXAngle = pos.fXAngle;
			fYAngle = pos.fYAngle;
			fZAngle = pos.fZAngle;

			uiTag = pos.uiTag;

			Category = pos.Category;

			ObjectId = pos.ObjectId;

			fSortValue = pos.fSortValue;
			iType = pos.iType;
		}
		/// <summary>
		/// Overload resolution is by static type, so an AdjustablePosition held in an ItemPosition
		/// variable lands here and loses its sort and type values, which reset to 0.
		/// </summary>
		public AdjustablePosition(ItemPosition itm)
		{
			fXPos = itm.fXPos;
			fYPos = itm.fYPos;
			fZPos = itm.fZPos;

			fXAngle = itm.fXAngle;
			fYAngle = itm.fYAngle;
			fZAngle = itm.fZAngle;

			uiTag = itm.uiTag;

			Category = itm.Category;

			ObjectId = itm.ObjectId;

			fSortValue = 0.0f;
			iType = 0;
		}

		public float SortValue
		{
			get { return fSortValue; }
		}
		public int TypeValue
		{
			get { return iType; }
		}
	}

	[Serializable]
	public sealed class AdjustablePosition2 : ItemPosition2
	{
		float fSortValue;
		int iType;

		public AdjustablePosition2()
		{
			fSortValue = 0.0f;
			iType = 0;
		}
		public AdjustablePosition2(float fSortValue, int iType)
		{
			this.fSortValue = fSortValue;
			this.iType = iType;
		}
		/// <summary>
		/// Copies the pose, tag, extra values, category, id, sort value and type value one field at
		/// a time.
		/// </summary>
		public AdjustablePosition2(AdjustablePosition2 pos)
		{
			fXPos = pos.fXPos;
			fYPos = pos.fYPos;
			fZPos = pos.fZPos;

			fXAngle = pos.fXAngle;
			fYAngle = pos.fYAngle;
			fZAngle = pos.fZAngle;

			uiTag = pos.uiTag;

			fVal1 = pos.fVal1;
			fVal2 = pos.fVal2;
			fVal3 = pos.fVal3;
			fVal4 = pos.fVal4;
			fVal5 = pos.fVal5;

			Category = pos.Category;

			ObjectId = pos.ObjectId;

			fSortValue = pos.fSortValue;
			iType = pos.iType;
		}
		/// <summary>
		/// Converts a plain ItemPosition2, resetting the sort and type values to 0.
		/// </summary>
		public AdjustablePosition2(ItemPosition2 itm)
		{
			fXPos = itm.fXPos;
			fYPos = itm.fYPos;
			fZPos = itm.fZPos;

			fXAngle = itm.fXAngle;
			fYAngle = itm.fYAngle;
			fZAngle = itm.fZAngle;

			uiTag = itm.uiTag;

			fVal1 = itm.fVal1;
			fVal2 = itm.fVal2;
			fVal3 = itm.fVal3;
			fVal4 = itm.fVal4;
			fVal5 = itm.fVal5;

			Category = itm.Category;

			ObjectId = itm.ObjectId;

			fSortValue = 0.0f;
			iType = 0;
		}

		public float SortValue
		{
			get { return fSortValue; }
		}
		public int TypeValue
		{
			get { return iType; }
		}
	}
	#endregion

	#region Base hook

	/// <summary>
	/// Base class for marshaling hooks from the PickMaster application
	/// to hook instances running in different application realms.
	/// </summary>
	public abstract class HookMarshaller : MarshalByRefObject
	{
		/// <summary>
		/// Initializes the lifetime service.
		/// </summary>
		/// <returns>No lifetime service.</returns>
		public override object InitializeLifetimeService()
		{
			// A null lease makes the remoted object live as long as its application domain, so
			// proxies held by the host do not expire.
			return null;
		}
	}

	#endregion

	#region User hook interface

	public interface IPositionGenerator : IPMUserHook
	{
		/// <summary>
		/// The out parameter obliges an implementation to assign the array before returning.
		/// </summary>
		void GetPositions(out ItemPosition[] positions);
	}

	public interface IPositionAdjuster : IPMUserHook
	{
		/// <summary>
		/// Through ref, the implementation can edit elements in place or assign a new array, and
		/// the caller sees either change.
		/// </summary>
		void AdjustPositions(ref AdjustablePosition[] positions);
	}

	public interface IPositionGenerator2 : IPMUserHook
	{
		void GetPositions(out ItemPosition2[] positions);
	}

	public interface IPositionAdjuster2 : IPMUserHook
	{
		void AdjustPositions(ref AdjustablePosition2[] positions);
	}
	#endregion
}
