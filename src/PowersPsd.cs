/*
 * Keeps eight power-up images that all share one rectangle at (1403, 742), sized 618 by 341. init
 * loads them once, and any of them can be drawn with an optional offset and tint inside IMGUI
 * calls. Each draw method reads its own static x, y, width and height fields; the matching _rect
 * fields repeat those numbers and are not read in this class. Because every image covers the same
 * spot, showing a single power-up means calling only its draw method, while draw_document stacks
 * all eight.
 */
using UnityEngine;

public class PowersPsd{
	/// <summary>
	/// Set by the first init call, so the eight textures load once and later calls return at once.
	/// </summary>
	private static bool inited = false;

	/// <summary>
	/// Every power-up repeats these numbers, so the right edge lies at 1403 + 618 = 2021 and the
	/// bottom at 742 + 341 = 1083. Moving one power-up means editing its own fields, and the others
	/// stay where they are.
	/// </summary>
	public static float powerupAcrobatics_x = 1403.000000f;
	public static float powerupAcrobatics_y = 742.000000f;
	public static float powerupAcrobatics_width = 618.000000f;
	public static float powerupAcrobatics_height = 341.000000f;
	public static string powerupAcrobatics_value = "";
	public static Rect powerupAcrobatics_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupFlip_x = 1403.000000f;
	public static float powerupFlip_y = 742.000000f;
	public static float powerupFlip_width = 618.000000f;
	public static float powerupFlip_height = 341.000000f;
	public static string powerupFlip_value = "";
	public static Rect powerupFlip_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupRocket_x = 1403.000000f;
	public static float powerupRocket_y = 742.000000f;
	public static float powerupRocket_width = 618.000000f;
	public static float powerupRocket_height = 341.000000f;
	public static string powerupRocket_value = "";
	public static Rect powerupRocket_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupRoar_x = 1403.000000f;
	public static float powerupRoar_y = 742.000000f;
	public static float powerupRoar_width = 618.000000f;
	public static float powerupRoar_height = 341.000000f;
	public static string powerupRoar_value = "";
	public static Rect powerupRoar_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupSpawn_x = 1403.000000f;
	public static float powerupSpawn_y = 742.000000f;
	public static float powerupSpawn_width = 618.000000f;
	public static float powerupSpawn_height = 341.000000f;
	public static string powerupSpawn_value = "";
	public static Rect powerupSpawn_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupGravity_x = 1403.000000f;
	public static float powerupGravity_y = 742.000000f;
	public static float powerupGravity_width = 618.000000f;
	public static float powerupGravity_height = 341.000000f;
	public static string powerupGravity_value = "";
	public static Rect powerupGravity_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupSplit_x = 1403.000000f;
	public static float powerupSplit_y = 742.000000f;
	public static float powerupSplit_width = 618.000000f;
	public static float powerupSplit_height = 341.000000f;
	public static string powerupSplit_value = "";
	public static Rect powerupSplit_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	public static float powerupTeleport_x = 1403.000000f;
	public static float powerupTeleport_y = 742.000000f;
	public static float powerupTeleport_width = 618.000000f;
	public static float powerupTeleport_height = 341.000000f;
	public static string powerupTeleport_value = "";
	public static Rect powerupTeleport_rect = new Rect(1403.000000f, 742.000000f, 618.000000f, 341.000000f);

	/// <summary>
	/// All eight textures stay null until init has run.
	/// </summary>
	public static Texture powerupAcrobatics;
	public static Texture powerupFlip;
	public static Texture powerupRocket;
	public static Texture powerupRoar;
	public static Texture powerupSpawn;
	public static Texture powerupGravity;
	public static Texture powerupSplit;
	public static Texture powerupTeleport;
	/// <summary>
	/// Loads each texture from a Resources path of the form PowersPsd/name. Repeat calls are
	/// ignored because of the inited flag, so an asset changed later is not reloaded here.
	/// </summary>
	public static void init(){
		if(inited) return;
		inited = true;
		powerupAcrobatics = Resources.Load<Texture>("PowersPsd/powerupAcrobatics");
		powerupFlip = Resources.Load<Texture>("PowersPsd/powerupFlip");
		powerupRocket = Resources.Load<Texture>("PowersPsd/powerupRocket");
		powerupRoar = Resources.Load<Texture>("PowersPsd/powerupRoar");
		powerupSpawn = Resources.Load<Texture>("PowersPsd/powerupSpawn");
		powerupGravity = Resources.Load<Texture>("PowersPsd/powerupGravity");
		powerupSplit = Resources.Load<Texture>("PowersPsd/powerupSplit");
		powerupTeleport = Resources.Load<Texture>("PowersPsd/powerupTeleport");
	}
	/// <summary>
	/// Every draw method follows the same save, tint, draw and restore sequence, putting GUI.color
	/// back so the tint never leaks to later controls. With offsetX -100, the image starts at x
	/// 1303 and keeps its size.
	/// </summary>
	public static void draw_powerupAcrobatics(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupAcrobatics_x+offsetX, powerupAcrobatics_y+offsetY, powerupAcrobatics_width, powerupAcrobatics_height), powerupAcrobatics);
		GUI.color = c;
	}
	/// <summary>
	/// Flip image. At zero offset it covers exactly the same pixels as every other power-up.
	/// </summary>
	public static void draw_powerupFlip(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupFlip_x+offsetX, powerupFlip_y+offsetY, powerupFlip_width, powerupFlip_height), powerupFlip);
		GUI.color = c;
	}
	/// <summary>
	/// Rocket image. An alpha below 1 fades it; for example, alpha 0.5 draws it at half opacity
	/// over whatever is already painted.
	/// </summary>
	public static void draw_powerupRocket(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupRocket_x+offsetX, powerupRocket_y+offsetY, powerupRocket_width, powerupRocket_height), powerupRocket);
		GUI.color = c;
	}
	/// <summary>
	/// Roar image. r, g and b multiply the texture's colors, so (1, 0, 0) keeps only its red
	/// channel.
	/// </summary>
	public static void draw_powerupRoar(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupRoar_x+offsetX, powerupRoar_y+offsetY, powerupRoar_width, powerupRoar_height), powerupRoar);
		GUI.color = c;
	}
	/// <summary>
	/// Spawn image, placed by the powerupSpawn_x and powerupSpawn_y fields plus the offsets.
	/// </summary>
	public static void draw_powerupSpawn(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupSpawn_x+offsetX, powerupSpawn_y+offsetY, powerupSpawn_width, powerupSpawn_height), powerupSpawn);
		GUI.color = c;
	}
	/// <summary>
	/// Gravity image. The offset applies to this call only and is not stored, so a caller animating
	/// a slide must pass it every frame.
	/// </summary>
	public static void draw_powerupGravity(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupGravity_x+offsetX, powerupGravity_y+offsetY, powerupGravity_width, powerupGravity_height), powerupGravity);
		GUI.color = c;
	}
	/// <summary>
	/// Split image. The tint defaults of white at full opacity draw the texture unchanged.
	/// </summary>
	public static void draw_powerupSplit(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupSplit_x+offsetX, powerupSplit_y+offsetY, powerupSplit_width, powerupSplit_height), powerupSplit);
		GUI.color = c;
	}
	/// <summary>
	/// Teleport image. draw_document draws it last, so it is the one on top there.
	/// </summary>
	public static void draw_powerupTeleport(float offsetX=0f,float offsetY=0f, float alpha=1f, float r=1f, float g=1f, float b=1f){
		Color c = GUI.color;
		GUI.color = new Color(r, g, b, alpha);
		GUI.DrawTexture(new Rect(powerupTeleport_x+offsetX, powerupTeleport_y+offsetY, powerupTeleport_width, powerupTeleport_height), powerupTeleport);
		GUI.color = c;
	}
	/// <summary>
	/// Draws all eight at zero offset in declaration order. Since they share one rectangle, each
	/// covers the one before it, and the teleport image ends on top.
	/// </summary>
	public static void draw_document(){
		draw_powerupAcrobatics(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupFlip(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupRocket(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupRoar(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupSpawn(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupGravity(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupSplit(0f,0f, 1f, 1f, 1f, 1f);
		draw_powerupTeleport(0f,0f, 1f, 1f, 1f, 1f);
	}
}
