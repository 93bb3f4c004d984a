using UnityEngine;

namespace BrireVel {
	/// <summary>
	/// Tools class - static class
	/// </summary>
	/// <exclude/>
	public static class Tools {

		/// <summary>
		/// Gets the new size.
		/// </summary>
		/// <returns>The new size.</returns>
		/// <param name="yuzde">Yuzde.</param>
		/// <param name="size">Size.</param>
		public static float GetNewSize(float yuzde, float size)
		{
			// yuzde is a percentage: 25 of 800 gives 200.
			float temp = yuzde / 100f;
			return size * temp;
		}

		/// <summary>
		/// Gets the center x.
		/// </summary>
		/// <returns>The center x.</returns>
		/// <param name="objWidth">Object width.</param>
		/// <param name="screenWidth">Screen width.</param>
		public static float GetCenter_X(float objWidth, float screenWidth)
		{
			// Left edge that centres the object. Screen 1024 and width 200 give 412.
			float sX = screenWidth / 2f;
			sX -= objWidth / 2;
			return sX;
		}

		/// <summary>
		/// Gets the center y.
		/// </summary>
		/// <returns>The center y.</returns>
		/// <param name="objHeight">Object height.</param>
		/// <param name="screenHeight">Screen height.</param>
		public static float GetCenter_Y(float objHeight, float screenHeight)
		{
			// Top edge that centres the object vertically, worked the same way as GetCenter_X.
			float sY = screenHeight / 2;
			sY -= objHeight / 2;
			return sY;
		}

		/// <summary>
		/// Determines whether it is touch texture the specified obj drags.
		/// </summary>
		/// <returns><c>true</c> if this instance is touch texture the specified obj drags; otherwise, <c>false</c>.</returns>
		/// <param name="obj">Object.</param>
		/// <param name="drags">Drags.</param>
		public static bool IsToucTexture(Rect obj, Touch drags)
		{
			// Touch y counts up from the bottom, but GUI rects count down from the top. With
			// height 600, touch y 100 becomes 500.
			Vector2 temp = new Vector2(drags.position.x, Screen.height - drags.position.y);
			if (obj.Contains(temp))
				return true;
			else
				return false;
		}

		/// <summary>
		/// Determines whether this instance is touc mouse texture the specified obj mpos.
		/// </summary>
		/// <returns><c>true</c> if this instance is touc mouse texture the specified obj mpos; otherwise, <c>false</c>.</returns>
		/// <param name="obj">Object.</param>
		/// <param name="mpos">Mpos.</param>
		public static bool IsToucMouseTexture(Rect obj, Vector2 mpos)
		{
			// Same y flip as IsToucTexture, applied to mouse positions.
			Vector2 temp = new Vector2(mpos.x, Screen.height - mpos.y);
			if (obj.Contains(temp))
				return true;
			else
				return false;
		}
	}
}
