using UnityEngine;
using System;
using System.Threading;

public static class imgEdit{
	//function brightness
	//Growing brightness
	//----------------------------------
	static public Texture2D brightness (Texture2D tex, float factor) {
		// Scales r, g and b by factor and leaves alpha alone; e.g. factor 1.5 turns 0.4 into 0.6. The
		// texture is changed in place and must be readable.
		Color[]  colors = tex.GetPixels();
		for (var i = 0; i < colors.Length; i++) {
			var pix = colors[i];
			pix.r = pix.r * factor;
			pix.g = pix.g * factor;
			pix.b = pix.b * factor;
			colors[i] = pix;
		}
		// SetPixels only changes the CPU copy; Apply uploads it so the change shows.
		tex.SetPixels(colors);
		tex.Apply();
		return tex;
	}
	
	//function CropTexture
	//Сrop/cut a 2d texture
	//parameters:
	//originalTexture - оригинальная текстура из которой мы собительно и получаем новую кропнутую текстуру
	//cropRect - Crop rectangle. The Texture is cropped (cut out) along this rectangle.
	//The rectangle's coordinates are in pixels
	//useOriginalFormat paramter When true the format of the mosaic texture will be identic with the original texture's
	//If set to false the RGB24 format will be used.
	static public Texture2D CropTexture (Texture2D originalTexture, Rect cropRect, bool useOriginalFormat) {
		Texture2D output_texture;
		// If the crop or the source is 2 pixels or less on a side, the original texture object
		// itself is returned, not a copy.
		if (cropRect.size.x > 2 && cropRect.size.y > 2 && originalTexture.width > 2 && originalTexture.height > 2) {
			// Clamp the origin first, then the size to the space left; e.g. on a 100-wide texture,
			// x 80 with width 50 becomes width 20.
			cropRect.x = Mathf.Clamp(cropRect.x, 0, originalTexture.width);
			cropRect.width = Mathf.Clamp(cropRect.width, 0, (originalTexture.width - cropRect.x));
			cropRect.y = Mathf.Clamp(cropRect.y, 0, originalTexture.height);
			cropRect.height = Mathf.Clamp(cropRect.height, 0, (originalTexture.height - cropRect.y));
			// Null when nothing is left after clamping, e.g. x equal to the texture width.
			if (cropRect.height <= 0 || cropRect.width <= 0)
				return null;
			var textureFormat = TextureFormat.RGB24;
			if (useOriginalFormat)
        	        textureFormat = originalTexture.format;
                	var tmp_output_texture = new Texture2D ((int)cropRect.width, (int)cropRect.height, textureFormat, false);
	                // Unity pixel coordinates start at the bottom-left, so cropRect.y counts from
	                // the bottom.
	                var pixelsColors = originalTexture.GetPixels ((int)cropRect.x, (int)cropRect.y, (int)cropRect.width, (int)cropRect.height);
        	        tmp_output_texture.SetPixels (pixelsColors);
                	tmp_output_texture.Apply ();
	               output_texture = tmp_output_texture;
		}
		else {
			output_texture = originalTexture;
		}
		return output_texture;
	}
	//This function changes each pixel along the right bottom corner picture, depending on it's color alpha channel.
	static public Texture2D addWatermark (Texture2D img, Texture2D watermark) {
		// Runs only when the image is larger than the watermark in both directions; otherwise img
		// comes back unchanged. Works in place.
		if(img.width > watermark.width && img.height > watermark.height) {
			Color color_of_image_pixel = Color.clear;
			Color color_of_watermark_pixel = Color.clear;
			for(var i = img.width - 1; i >= img.width - watermark.width; i--) {
				for(var j = img.height - 1; j >= img.height - watermark.height; j--) {
					color_of_image_pixel = img.GetPixel(i, j);
					// Aligns the watermark's last column and row with the image's; e.g. an
					// 800-wide image and 200-wide watermark: i = 700 reads watermark x 100.
					color_of_watermark_pixel = watermark.GetPixel(watermark.width - (img.width - i), watermark.height - (img.height - j));
					// Above 0.1 alpha the rgb is replaced outright, with no blending; the image's
					// own alpha is kept.
					if(color_of_watermark_pixel.a > 0.1f) {
						color_of_image_pixel.r = color_of_watermark_pixel.r;
						color_of_image_pixel.g = color_of_watermark_pixel.g;
						color_of_image_pixel.b = color_of_watermark_pixel.b;
					}
					img.SetPixel(i, j, color_of_image_pixel);
				
					// Once both offsets reach the watermark size, i = 0 and j = -1 end
					// both loops.
					if(img.width - i >= watermark.width && img.height - j >= watermark.height) {
						i = 0;
						j = -1;
					}
				}
			}
		}
		return img;
	}
	//function resize
	//This class is used to (up)scale a texture. Scaling is done based on either nearest pixel
	//or via bilinear filtering. All scaling is in-place.
	static public void resize(Texture2D tex, int newWidth, bool useBilinear, bool dont_resize_if_smaller){resize(tex,newWidth,-1,useBilinear,dont_resize_if_smaller);}
	static public void resize(Texture2D tex, int newWidth, int newHeight, bool useBilinear, bool dont_resize_if_smaller) {
		bool dont_resize = false;
		// -1 keeps the aspect ratio along the longer side: 1024x512 with 256 gives 256x128, and
		// 512x1024 with 256 gives 128x256.
		if(newHeight==-1)
			if(tex.width>tex.height)
				newHeight=newWidth*tex.height/tex.width;
			else	
			{
				newHeight=newWidth;
				newWidth=newWidth*tex.width/tex.height;
			}
		if(dont_resize_if_smaller && tex.width<=newWidth && tex.height<=newHeight)
		 dont_resize=true;
		if (!dont_resize) {
			// The work state lives in static fields shared with the worker threads, so calls must
			// not overlap.
			texColors = tex.GetPixels32();
			newColors = new Color32[newWidth * newHeight];
			if (useBilinear) {
				// Maps onto width-1 so the x+1 neighbour stays in range; e.g. 101 wide to 50 gives
				// ratio 2, and x 49 reads 98 and 99.
				ratioX = 1.0f / ((float)newWidth/(tex.width-1));
				ratioY = 1.0f / ((float)newHeight/(tex.height-1));
			}
			else {
				// Nearest pixel: 512 to 256 gives ratio 2, so target x reads source 2x.
				ratioX = (float)tex.width / newWidth;
				ratioY = (float)tex.height / newHeight;
			}
			sourceWidth = tex.width;
			targetWidth = newWidth;
			var cores = Mathf.Min(SystemInfo.processorCount, newHeight);

			if (finishCounts == null || finishCounts.Length != cores)
				finishCounts = new int[cores];
			else
				for (var k = 0; k < finishCounts.Length; k++)
					finishCounts[k] = 0;
			
			ThreadData threadData;
			if (cores > 1){
				// Equal slices, with the remainder in the last one, which runs on this thread;
				// e.g. 100 rows on 3 cores: 0-33, 33-66, 66-100.
				var slice = newHeight/cores;
				var i = 0;
				for (; i < cores-1; i++) {
					threadData = new ThreadData(slice * i, slice * (i + 1), i);
					var thread = useBilinear ? new Thread(data => BilinearScale((ThreadData)data)) : new Thread(data => PointScale((ThreadData)data));
					thread.Start(threadData);
				}
				threadData = new ThreadData(slice * i, newHeight, i);
				if (useBilinear) BilinearScale(threadData);
				else             PointScale(threadData);
				
				// Blocks the calling thread until every slice has bumped its own counter.
				var finish = 0;
				while(finish != cores){
					finish=0;
					for(var i2 = 0; i2 < cores; i2++){
						finish += finishCounts[i2];
					}
				}
			}
			else {
				threadData = new ThreadData(0, newHeight, 0);
				if (useBilinear) BilinearScale(threadData);
				else             PointScale(threadData);
			}
			// Resize discards the contents, which is why the source pixels were copied into
			// texColors first.
			tex.Resize(newWidth, newHeight);
			tex.SetPixels32(newColors);
			tex.Apply();
		}
	}

	private static Color32[] texColors;
	private static Color32[] newColors;
	private static int[] finishCounts;
		
	private static int sourceWidth;
	private static float ratioX;
	private static float ratioY;
	private static int targetWidth;
	
	private static void BilinearScale (ThreadData threadData) {
		for (var y = threadData.start; y < threadData.end; y++) {
			var yFloor = Mathf.Floor(y * ratioY);
			var y1 = yFloor * sourceWidth;
			var y2 = (yFloor+1) * sourceWidth;
			var yw = y * targetWidth;
			for (var x = 0; x < targetWidth; x++) {
				var xFloor = Mathf.Floor(x * ratioX);
				var xLerp = x * ratioX-xFloor;
				newColors[yw + x] = ColorLerpUnclamped(ColorLerpUnclamped(texColors[(int)(y1 + xFloor)], texColors[(int)(y1 + xFloor+1)], xLerp),
													   ColorLerpUnclamped(texColors[(int)(y2 + xFloor)], texColors[(int)(y2 + xFloor+1)], xLerp),
													   y*ratioY-yFloor);
			}
		}
		finishCounts[threadData.Index]++;
	}
		
	private static void PointScale (ThreadData threadData) {
		for (var h = threadData.start; h < threadData.end; h++) {
			var sourceRowStart = (int)(ratioY * h) * sourceWidth;
			var targetRowStart = h * targetWidth;
			for (var x = 0; x < targetWidth; x++) {
				newColors[targetRowStart+x]=texColors[(int)(sourceRowStart + ratioX*x)];
			}
		}
		finishCounts[threadData.Index]++;
	}
	
	private static Color32 ColorLerpUnclamped (Color32 c1, Color32 c2, float value) {
		// Casts to byte; a value between 0 and 1 keeps each channel between the two inputs.
		return new Color32 ((byte)(c1.r + (c2.r - c1.r)*value), (byte)(c1.g + (c2.g-c1.g)*value), (byte)(c1.b + (c2.b-c1.b)*value), (byte)(c1.a + (c2.a-c1.a)*value));
	}
}
