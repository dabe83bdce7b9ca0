namespace DVR_Portal_2_0.Models
{
    public partial class DVR2400
    {
        public override byte[,] Group0x80XX { get => _Group0x80XX; set => _Group0x80XX = value; }

        public override ushort Group0x80XXStartAddress => 0x8000;

        public override ushort Group0x80XXNumberOfRegisters => (ushort)(_Group0x80XX.Length / 2);

        // The DVR2400 senses the generator current on phase B only, has no utility (voltage matching)
        // input and no battery: these metering values read zero.
        public override ushort GEN_IA => 0;

        public override ushort GEN_IC => 0;

        public override double GEN_VUTIL => 0;

        public override double REG_IA => 0;

        public override double REG_IC => 0;

        public override double REG_VUTIL => 0;

        public override double M_DVR_VBAT => 0;
    }
}
