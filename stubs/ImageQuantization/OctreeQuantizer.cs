// Stand-in for the ImageQuantization.OctreeQuantizer class that the map tile splitter uses to save
// tiles as 8-bit palette images (no registry serves it). Colours are gathered in an octree of
// maxColorBits levels, the deepest nodes are merged until at most maxColors leaves remain, and
// each pixel takes the index of its leaf.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace ImageQuantization
{
    public class OctreeQuantizer
    {
        private class Node
        {
            public Node[] children = new Node[8];
            public long r, g, b, count;
            public int leafCount, paletteIndex;
            public bool leaf;
        }

        private readonly int maxColors;
        private readonly int maxColorBits;
        private Node root;
        private List<Node>[] levels;

        public OctreeQuantizer(int maxColors, int maxColorBits)
        {
            if (maxColors > 255 || maxColors < 1)
                throw new ArgumentOutOfRangeException("maxColors");
            if (maxColorBits < 1 || maxColorBits > 8)
                throw new ArgumentOutOfRangeException("maxColorBits");
            this.maxColors = maxColors;
            this.maxColorBits = maxColorBits;
        }

        public Bitmap Quantize(Image source)
        {
            int width = source.Width, height = source.Height;
            int[] pixels = new int[width * height];
            using (Bitmap copy = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(copy))
                    g.DrawImage(source, new Rectangle(0, 0, width, height));
                BitmapData data = copy.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                for (int y = 0; y < height; y++)
                    Marshal.Copy(data.Scan0 + y * data.Stride, pixels, y * width, width);
                copy.UnlockBits(data);
            }

            root = new Node();
            levels = new List<Node>[maxColorBits];
            for (int i = 0; i < maxColorBits; i++)
                levels[i] = new List<Node>();
            foreach (int argb in pixels)
                add(argb);
            while (root.leafCount > maxColors && reduce()) { }

            // Index 0 of the palette is kept for transparent pixels.
            List<Color> palette = new List<Color> { Color.FromArgb(0, 0, 0, 0) };
            buildPalette(root, palette);

            Bitmap result = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            ColorPalette colorPalette = result.Palette;
            for (int i = 0; i < palette.Count && i < colorPalette.Entries.Length; i++)
                colorPalette.Entries[i] = palette[i];
            result.Palette = colorPalette;

            byte[] row = new byte[width];
            BitmapData target = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    int argb = pixels[y * width + x];
                    row[x] = (byte)((argb >> 24 & 0xff) < 128 ? 0 : find(argb));
                }
                Marshal.Copy(row, 0, target.Scan0 + y * target.Stride, width);
            }
            result.UnlockBits(target);
            return result;
        }

        private static int childIndex(int argb, int level)
        {
            int shift = 7 - level;
            return ((argb >> (16 + shift)) & 1) << 2 | ((argb >> (8 + shift)) & 1) << 1 | ((argb >> shift) & 1);
        }

        private void add(int argb)
        {
            if ((argb >> 24 & 0xff) < 128)
                return;
            Node node = root;
            for (int level = 0; !node.leaf && level < maxColorBits; level++)
            {
                int index = childIndex(argb, level);
                if (node.children[index] == null)
                {
                    Node child = new Node { leaf = level == maxColorBits - 1 };
                    node.children[index] = child;
                    levels[level].Add(child);
                    if (child.leaf)
                        root.leafCount++;
                }
                node = node.children[index];
            }
            node.r += argb >> 16 & 0xff;
            node.g += argb >> 8 & 0xff;
            node.b += argb & 0xff;
            node.count++;
        }

        // Merges the children of the deepest non-leaf node that holds the fewest pixels.
        private bool reduce()
        {
            for (int level = maxColorBits - 2; level >= 0; level--)
            {
                Node best = null;
                foreach (Node node in levels[level])
                    if (!node.leaf && (best == null || total(node) < total(best)))
                        best = node;
                if (best == null)
                    continue;
                int merged = 0;
                for (int i = 0; i < 8; i++)
                {
                    Node child = best.children[i];
                    if (child == null)
                        continue;
                    best.r += child.r; best.g += child.g; best.b += child.b; best.count += child.count;
                    best.children[i] = null;
                    levels[level + 1].Remove(child);
                    merged++;
                }
                best.leaf = true;
                root.leafCount -= merged - 1;
                return true;
            }
            return false;
        }

        private static long total(Node node)
        {
            long sum = node.count;
            foreach (Node child in node.children)
                if (child != null)
                    sum += total(child);
            return sum;
        }

        private static void buildPalette(Node node, List<Color> palette)
        {
            if (node.leaf)
            {
                node.paletteIndex = palette.Count;
                long n = Math.Max(1, node.count);
                palette.Add(Color.FromArgb(255, (int)(node.r / n), (int)(node.g / n), (int)(node.b / n)));
                return;
            }
            foreach (Node child in node.children)
                if (child != null)
                    buildPalette(child, palette);
        }

        private int find(int argb)
        {
            Node node = root;
            for (int level = 0; !node.leaf; level++)
                node = node.children[childIndex(argb, level)];
            return node.paletteIndex;
        }
    }
}
