/*
 * Maps a Google Calendar color number to a Fentabex category and color for XML serialization.
 * Color is skipped by the serializer and stored instead as the string form that ColorAsString
 * produces and parses.
 */
using System.Drawing;
using System.Xml.Serialization;
using Common.Util;

namespace Fentabex.Sync.Google {

	/// <summary>
	/// Calendarの色とFentabexにおける項目IDおよび項目の色の変換
	/// </summary>
	[System.Serializable()]
	public class ColorMap {
		public int GoogleColorId { get; set; }
		public int Category { get; set; }

		[XmlIgnore]
		public Color Color { get; set; }

		[XmlElement("Color")]
		public string ColorAsString {
			get { return ColorUtil.ColorConverter.ConvertToString(this.Color); }
			set { this.Color = (Color)ColorUtil.ColorConverter.ConvertFromString(value); }
		}
		
		public ColorMap(int colorId, int category, Color color) {
			this.GoogleColorId = colorId;
			this.Category = category;
			this.Color = color;
		}

		public ColorMap(){}
	}
}
