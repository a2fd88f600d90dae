using Xunit;

namespace ConsoleApplication2.Tests
{
    public class PartRulesTests
    {
        [Fact]
        public void CpuTakesItsOwnIntegratedGpuAndGpusItCanFeed()
        {
            Processor cpu = new Processor(1, "cpu", 200, 200, 1, 3000, 20000, 80, 65, 1, 1, 7, 1);
            double[] requirements = { cpu.score, cpu.igpu, cpu.platform };

            Assert.True(new Graphic(7, "own igpu", 1, 0, 0, 90, 10, 0, 1, 1).fitsRequirements(requirements));
            Assert.False(new Graphic(8, "other igpu", 1, 0, 0, 0, 10, 0, 1, 1).fitsRequirements(requirements));
            Assert.True(new Graphic(1, "gpu", 2, 300, 300, 80, 60, 170, 1, 1).fitsRequirements(requirements));
            Assert.False(new Graphic(2, "gpu", 2, 300, 300, 81, 60, 170, 1, 1).fitsRequirements(requirements));
        }

        [Fact]
        public void BoardNeedsTheCpuPlatformAndKitNeedsTheBoardRamTypeAndSlots()
        {
            double[] cpu = { 80, 0, 1 };
            Assert.True(new Motherboard(1, "board", 1, 2, 4, 100, 100, 10, 1, 1, 1).fitsRequirements(cpu));
            Assert.False(new Motherboard(2, "board", 1, 2, 4, 100, 100, 10, 2, 1, 1).fitsRequirements(cpu));

            double[] board = { 4, 2 };
            Assert.True(new Memory(1, "kit", 4, 50, 50, 2, 16, 10, 1, 1).fitsRequirements(board));
            Assert.False(new Memory(2, "kit", 4, 50, 50, 4, 32, 10, 1, 1).fitsRequirements(board));
            Assert.False(new Memory(3, "kit", 5, 50, 50, 2, 16, 10, 1, 1).fitsRequirements(board));
        }

        [Fact]
        public void PowerSupplyMustExceedTheLoad()
        {
            PowerSupply psu = new PowerSupply(1, "psu", 50, 50, 450, 10, 1, 1);
            Assert.True(psu.enoughPower(449));
            Assert.False(psu.enoughPower(450));
        }
    }
}
