/*
 * Groups twenty block objects under one root, one public field each. The constructor creates
 * sixteen of them, so callers can fill their contents directly, while the other four stay null
 * until assigned.
 */
using System.Xml.Serialization;

namespace Solveza.AuthoringDBFile.PGIGTextSTBlock
{
	public class PGIGTextST_BlockType
	{
		/// <summary>
		/// The constructor does not create this block, so it is null until assigned.
		/// </summary>
		public IGEpoch_BlockType IGEpoch_Block;
		public PGEpoch_BlockType PGEpoch_Block;
		public IGDisplaySet_BlockType IGDisplaySet_Block;
		public PGDisplaySet_BlockType PGDisplaySet_Block;
		public IGPage_BlockType IGPage_Block;
		public PGPage_BlockType PGPage_Block;
		public EffectSequence_BlockType EffectSequence_Block;
		public Window_BlockType Window_Block;
		public Effect_BlockType Effect_Block;
		public Composition_BlockType Composition_Block;
		public IGPGPalette_BlockType IGPGPalette_Block;
		/// <summary>
		/// Stays null after construction, as do UserControlStyle_Block and RegionSubtitle_Block.
		/// </summary>
		public TextSTPalette_BlockType TextSTPalette_Block;
		public BOG_BlockType BOG_Block;
		public Button_BlockType Button_Block;
		public DialogStyle_BlockType DialogStyle_Block;
		public RegionStyle_BlockType RegionStyle_Block;
		public UserControlStyle_BlockType UserControlStyle_Block;
		public DialogPresentation_BlockType DialogPresentation_Block;
		/// <summary>
		/// The constructor creates this block, so Connect can be called at once, but its
		/// DialogRegion array starts null and Connect does nothing until regions are added.
		/// </summary>
		public DialogRegion_BlockType DialogRegion_Block;
		public RegionSubtitle_BlockType RegionSubtitle_Block;
		public PGIGTextST_BlockType()
		{
			PGEpoch_Block = new PGEpoch_BlockType();
			PGDisplaySet_Block = new PGDisplaySet_BlockType();
			IGDisplaySet_Block = new IGDisplaySet_BlockType();
			PGPage_Block = new PGPage_BlockType();
			IGPage_Block = new IGPage_BlockType();
			Window_Block = new Window_BlockType();
			Composition_Block = new Composition_BlockType();
			IGPGPalette_Block = new IGPGPalette_BlockType();
			EffectSequence_Block = new EffectSequence_BlockType();
			BOG_Block = new BOG_BlockType();
			Button_Block = new Button_BlockType();
			Effect_Block = new Effect_BlockType();
			DialogRegion_Block = new DialogRegion_BlockType();
			DialogPresentation_Block = new DialogPresentation_BlockType();
			RegionStyle_Block = new RegionStyle_BlockType();
			DialogStyle_Block = new DialogStyle_BlockType();
		}
	}
}
